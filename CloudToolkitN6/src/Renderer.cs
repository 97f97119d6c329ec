using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;

namespace CloudToolkitN6
{
    /// <summary>
    /// Queues chat lines and draws each one over ten Render passes at its own opacity, after which
    /// the item is marked Ready.
    /// </summary>
    class Renderer
    {
        /// <summary>
        /// CloudChat Object
        /// </summary>
        private CloudChat cloudChat;

        /// <summary>
        /// List<TextItem>
        /// </summary>
        private List<TextItem> textItemsToBeRendered;

        /// <summary>
        /// Font
        /// </summary>
        private Font textFont;

        /// <summary>
        /// Ist on den Oberhang der Textsynchronisation ausschlaggebend
        /// </summary>
        private bool isOverBorders = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="Renderer"/> class.
        /// </summary>
        /// <param name="cloudChat">The cloud chat.</param>
        public Renderer(CloudChat cloudChat)
        {
            this.cloudChat = cloudChat;
            this.textItemsToBeRendered = new List<TextItem>();
            this.textFont = new Font("Segoe UI", 13.0f, FontStyle.Regular, GraphicsUnit.Pixel);
        }

        #region Setters & Getters
        /// <summary>
        /// Gets or sets a value indicating whether this instance is over borders.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is over borders; otherwise, <c>false</c>.
        /// </value>
        public bool IsOverBorders
        {
            get { return this.isOverBorders; }
            set { this.isOverBorders = value; }
        }

        /// <summary>
        /// Gets the text items.
        /// </summary>
        /// <value>The text items.</value>
        public List<TextItem> TextItems
        {
            get { return this.textItemsToBeRendered; }
        }
        #endregion

        /// <summary>
        /// Adds to queue.
        /// </summary>
        /// <param name="textItemToAdd">The text item to add.</param>
        public void addToQueue(TextItem textItemToAdd)
        {
            this.textItemsToBeRendered.Add(textItemToAdd);
        }

        /// <summary>
        /// Renders the specified graphics.
        /// </summary>
        /// <param name="graphics">The graphics.</param>
        /// <returns></returns>
        public bool Render(Graphics graphics)
        {
            // Items are drawn in queue order, and item i sits i * 16 pixels below its own
            // Location.Y; item 3 with Location.Y 10 is drawn at y 58.
            for (int i = 0; i < this.textItemsToBeRendered.Count; i++)
            {
                if (!this.textItemsToBeRendered[i].Ready)
                {
                    int alpha = 0;
                    // Count is the number of passes already drawn; the pass after the tenth sets
                    // Ready instead of drawing.
                    if (this.textItemsToBeRendered[i].Count < 10)
                    {
                        this.textItemsToBeRendered[i].Count++;
                        // Opacity is scaled to an alpha of 0 to 255 and the cast truncates, so 0.5
                        // gives 127.
                        alpha = (int)(this.textItemsToBeRendered[i].Opacity * 255);

                        try
                        {
                            graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                            using (Brush senderBrush = new SolidBrush(Color.FromArgb(alpha, this.textItemsToBeRendered[i].SenderColor)))
                            using (Brush messageBrush = new SolidBrush(Color.FromArgb(alpha, this.textItemsToBeRendered[i].MessageColor)))
                            {
                                graphics.DrawString(this.textItemsToBeRendered[i].Sender, this.textFont, senderBrush, new Point(this.textItemsToBeRendered[i].Location.X, this.textItemsToBeRendered[i].Location.Y + i * 16));
                                // The message starts 5 pixels to the right of the measured sender
                                // text, so both share one line.
                                graphics.DrawString(this.textItemsToBeRendered[i].Message, this.textFont, messageBrush, new Point(this.textItemsToBeRendered[i].Location.X + (int)graphics.MeasureString(this.textItemsToBeRendered[i].Sender, this.textFont).Width + 5, this.textItemsToBeRendered[i].Location.Y + i * 16));
                            }
                            // Requesting another paint is what drives the next pass while items
                            // are still fading in.
                            this.cloudChat.Invalidate();
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        this.textItemsToBeRendered[i].Ready = true;
                    }
                }
                else
                {
                    // Only a Ready last item ends rendering with false; a Ready item earlier in
                    // the queue does not stop the loop.
                    if (i == this.textItemsToBeRendered.Count - 1)
                        return false; // Finished Rendering
                }
            }

            // Also reached for an empty queue, and on the pass that marks the last item Ready.
            return true;
        }


    }
}
