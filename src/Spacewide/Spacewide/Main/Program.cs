namespace Spacewide
{
#if WINDOWS || XBOX
    static class Program
    {
        static void Main(string[] args)
        {
            using (Spacewide1 game = new Spacewide1())
            {
                game.Run();
            }
        }
    }
#endif
}
