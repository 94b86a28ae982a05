// Stand-in: XNA's Xbox LIVE sign-in services (Microsoft.Xna.Framework.GamerServices) are not in
// MonoGame and no package serves them. Spacewide1 only names the namespace; nothing in it is called.
namespace Microsoft.Xna.Framework.GamerServices
{
}
