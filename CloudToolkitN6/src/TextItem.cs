using System.Drawing;

namespace CloudToolkitN6
{
    /// <summary>
    /// One chat line waiting in the Renderer's queue: the sender and the message with their
    /// colours, and how many of its ten fade-in passes have been drawn.
    /// </summary>
    class TextItem
    {
        /// <summary>
        /// Passes drawn so far; the Renderer raises it before each pass.
        /// </summary>
        private int count = 0;
        private bool ready = false;
        private string message;
        private string sender;
        private Color messageColor;
        private Color senderColor;

        /// <summary>
        /// The left edge of the chat's drawing area; the Renderer moves line i down by i * 16.
        /// </summary>
        private Point location = new Point(5, 0);

        public TextItem(string message, string sender, Color messageColor, Color senderColor, CloudChat cloudChat)
        {
            this.message = message;
            this.sender = sender;
            this.messageColor = messageColor;
            this.senderColor = senderColor;
        }

        public string Message
        {
            get { return this.message; }
        }

        public string Sender
        {
            get { return this.sender; }
        }

        public Color MessageColor
        {
            get { return this.messageColor; }
        }

        public Color SenderColor
        {
            get { return this.senderColor; }
        }

        public Point Location
        {
            get { return this.location; }
        }

        /// <summary>
        /// Rises by a tenth with each pass drawn: 0.1 on the first and 1 on the tenth.
        /// </summary>
        public float Opacity
        {
            get { return this.count / 10f; }
        }

        public int Count
        {
            get { return this.count; }
            set { this.count = value; }
        }

        public bool Ready
        {
            get { return this.ready; }
            set { this.ready = value; }
        }
    }
}
