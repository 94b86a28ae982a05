using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace Spacewide
{
    public class Sprite
    {
        private Texture2D _texture;
        private Vector2 _position;
        private Vector2 _direction;
        private float _speed;

        public Texture2D Texture
        {
            get { return _texture; }
            set{
                _texture = value;
            }
        }
        public Vector2 Position
        {
            get { return _position; }
            set { _position = value; } //position is up left corner
        }
        public Vector2 Direction
        {
            get { return _direction; }
            set { _direction = Vector2.Normalize(value); }//length is 1
        }
        public float Speed
        {
            get { return _speed; }
            set { _speed = value; }
        }

        public virtual void Initialize()
        {
            _position = Vector2.Zero;
            _direction = Vector2.Zero;
            _speed = 0;
        }
        public virtual void LoadContent(ContentManager content, string assetName)
        {
            _texture = content.Load<Texture2D>(assetName);
        }
        public virtual void Update(GameTime gameTime)
        {

        }
        public virtual void HandleInput(KeyboardState keyboardState, MouseState mouseState)
        {

        }
        public virtual void Draw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            spriteBatch.Draw(_texture, _position, Color.White);
        }
    }
}
