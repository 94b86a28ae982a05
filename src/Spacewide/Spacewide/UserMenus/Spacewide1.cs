using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.IO;

namespace Spacewide
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Spacewide1 : Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;

        Sprite log;
        Sprite login;
        Sprite mdp;
        Sprite connect;
        Sprite fond;
        MouseState mousestates;
        byte _login_condition;

        int hauteur;
        int largeur;

        public Spacewide1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";

        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            graphics.IsFullScreen = false;
            graphics.PreferredBackBufferWidth = largeur = 1000;
            graphics.PreferredBackBufferHeight = hauteur = 700;
            graphics.ApplyChanges();

            Window.Title = "Spacewide Log In";
            Window.AllowUserResizing = false;

            log = new Sprite();
            log.Initialize();
            login = new Sprite();
            login.Initialize();
            mdp = new Sprite();
            mdp.Initialize();
            connect = new Sprite();
            connect.Initialize();
            fond = new Sprite();
            fond.Initialize();

            log.Position = login.Position = mdp.Position = new Vector2(0,hauteur-151);
            connect.Position = new Vector2(416, hauteur-144.5f);

            _login_condition = 0;

            IsMouseVisible = true;

            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);
            //Random try
            StreamReader sr= new StreamReader("rand_menu.txt");
            int last_rand = Convert.ToInt32(sr.ReadLine());
            sr.Close();
            int rd_nb = 0;
            Random rand = new Random(last_rand);
            do
            {
                rd_nb = rand.Next(1, 10);
            } while (rd_nb==last_rand);

            fond.LoadContent(Content,"f"+rd_nb.ToString());

            //écriture du dernier random
            StreamWriter sw = new StreamWriter("rand_menu.txt", false);
            sw.WriteLine(rd_nb);
            sw.Close();
            log.LoadContent(Content, "login");
            login.LoadContent(Content, "logsurbri");
            mdp.LoadContent(Content, "passsurbri");
            connect.LoadContent(Content, "cons");

        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            mousestates = Mouse.GetState();
            if(mousestates.LeftButton == ButtonState.Pressed)
            {
                if (mousestates.X >= 26 && mousestates.X <= 203 && mousestates.Y >= hauteur-125 && mousestates.Y <= hauteur-97)
                    _login_condition = 1;
                else if (mousestates.X >= 26 && mousestates.X <= 203 && mousestates.Y >= hauteur-54 && mousestates.Y <= hauteur-26)
                    _login_condition = 2;
                else//quand on clique sur le background
                    _login_condition=0;
            }

            base.Update(gameTime);
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);

            spriteBatch.Begin();
            fond.Draw(spriteBatch, gameTime);
            if (_login_condition==0)
                log.Draw(spriteBatch,gameTime);
            else if (_login_condition==1)
                login.Draw(spriteBatch, gameTime);
            else
                mdp.Draw(spriteBatch, gameTime);
            connect.Draw(spriteBatch, gameTime);
            spriteBatch.End();

            base.Draw(gameTime);
        }
    }
}
