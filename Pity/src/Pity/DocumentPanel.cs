using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Pity
{
    /// <summary>
    /// Scrolling column of a document's page panels, each under a caption. It tells its owner
    /// which part of which page is in view, and which point of a thumbnail was clicked.
    /// </summary>
    public class DocumentPanel : Panel
    {
        public delegate void DocumentThumbClickDelegate(float percent, int page);
        public delegate void DocumentScrollDelegate(List<Int32> visiblePages, List<Rectangle> visibleRects);

        public event DocumentThumbClickDelegate DocumentThumbClick;
        public event DocumentScrollDelegate DocumentScroll;

        private Document m_document;
        private float m_pageCaptionFontSize = 14;

        public Document Document { get { return m_document; } set { m_document = value; } }

        public float PageCaptionFontSize
        {
            get { return m_pageCaptionFontSize; }
            set { m_pageCaptionFontSize = value; Invalidate(); }
        }

        public DocumentPanel()
        {
            DoubleBuffered = true;
        }

        public void FireDocumentThumbClick(float percent, int page)
        {
            if (DocumentThumbClick != null)
                DocumentThumbClick(percent, page);
        }

        /// <summary>
        /// Lists the page panels in view and the visible part of each, in its own coordinates.
        /// </summary>
        public void FireDocumentScroll()
        {
            List<Int32> pages = new List<Int32>();
            List<Rectangle> rects = new List<Rectangle>();

            for (int i = 0; i < Controls.Count; i++)
            {
                Control c = Controls[i];
                Rectangle visible = Rectangle.Intersect(c.Bounds, ClientRectangle);
                if (visible.Width > 0 && visible.Height > 0)
                {
                    visible.Offset(-c.Left, -c.Top);
                    pages.Add(i);
                    rects.Add(visible);
                }
            }

            if (DocumentScroll != null)
                DocumentScroll(pages, rects);
        }

        /// <summary>
        /// Brings the point at percent of the page's height to the middle of the view.
        /// </summary>
        public void ScrollToPagePoint(float percent, int page)
        {
            if (page < 0 || page >= Controls.Count)
                return;

            Control c = Controls[page];
            int y = c.Top - AutoScrollPosition.Y + (int)(percent * c.Height) - ClientSize.Height / 2;
            AutoScrollPosition = new Point(0, Math.Max(0, y));
            FireDocumentScroll();
        }

        /// <summary>
        /// The scroll position as a fraction of the whole height, negative like
        /// AutoScrollPosition.Y, so it outlives a change of page width.
        /// </summary>
        public float GetAutoScrollPosition()
        {
            int height = DisplayRectangle.Height;
            return height > 0 ? (float)AutoScrollPosition.Y / height : 0;
        }

        public void SetAutoScrollPosition(float position)
        {
            AutoScrollPosition = new Point(0, (int)(position * DisplayRectangle.Height));
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            FireDocumentScroll();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            FireDocumentScroll();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Font font = new Font("Arial", m_pageCaptionFontSize, GraphicsUnit.Pixel))
            {
                for (int i = 0; i < Controls.Count; i++)
                {
                    Control c = Controls[i];
                    e.Graphics.DrawString(String.Format("Strona {0}", i + 1), font, Brushes.Black,
                        c.Left, c.Top - m_pageCaptionFontSize - 6);
                }
            }
        }
    }
}
