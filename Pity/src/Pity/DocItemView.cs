/*
 * A Windows Forms control that shows a document as a left column of page thumbnails, a splitter, a
 * main column of full-size pages and a bottom strip of numbered page links. SetDocument builds
 * both columns and the links from the document's pages, and resizing or moving the splitter
 * rebuilds them while keeping the scroll position. Clicking a thumbnail or a link scrolls the main
 * view. Each scroll of the main view is drawn on the thumbnails as zoom rectangles. Child controls
 * in both panels are looked up by page index, so their order must match the document's page order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Pity
{
    public class DocItemView : UserControl
    {
        /// <summary>
        /// Offset above the first page panel in each column; also subtracted from the column's
        /// client width to size the page panels.
        /// </summary>
        const Int32 PAGE_HEADER_HEIGHT = 25;
        /// <summary>
        /// Vertical gap between stacked page panels, and how far the view is pulled back up after a
        /// page-link jump.
        /// </summary>
        const Int32 PAGE_MARGIN = 20;
        const Int32 PAGE_LEFT_MARGIN = 5;

        private System.ComponentModel.IContainer components;
        private DocumentPanel m_panelPreview;
        private System.Windows.Forms.Splitter m_splitterPreview;
        private DocumentPanel m_panelView;
        private System.Windows.Forms.ToolStrip m_toolStripPageLink;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_splitterPreview = new System.Windows.Forms.Splitter();
            this.m_toolStripPageLink = new System.Windows.Forms.ToolStrip();
            this.m_panelView = new DocumentPanel();
            this.m_panelPreview = new DocumentPanel();
            this.SuspendLayout();
            // 
            // m_splitterPreview
            // 
            this.m_splitterPreview.Location = new System.Drawing.Point(90, 0);
            this.m_splitterPreview.Name = "m_splitterPreview";
            this.m_splitterPreview.Size = new System.Drawing.Size(3, 413);
            this.m_splitterPreview.TabIndex = 3;
            this.m_splitterPreview.TabStop = false;
            this.m_splitterPreview.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.m_splitterPreview_SplitterMoved);
            // 
            // m_toolStripPageLink
            // 
            this.m_toolStripPageLink.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_toolStripPageLink.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStripPageLink.Location = new System.Drawing.Point(93, 388);
            this.m_toolStripPageLink.Name = "m_toolStripPageLink";
            this.m_toolStripPageLink.Size = new System.Drawing.Size(493, 25);
            this.m_toolStripPageLink.TabIndex = 0;
            this.m_toolStripPageLink.Text = "toolStrip1";
            // 
            // m_panelView
            // 
            this.m_panelView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelView.Document = null;
            this.m_panelView.Location = new System.Drawing.Point(93, 0);
            this.m_panelView.Name = "m_panelView";
            this.m_panelView.PageCaptionFontSize = 14F;
            this.m_panelView.Size = new System.Drawing.Size(493, 388);
            this.m_panelView.TabIndex = 4;
            // 
            // m_panelPreview
            // 
            this.m_panelPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelPreview.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_panelPreview.Document = null;
            this.m_panelPreview.Location = new System.Drawing.Point(0, 0);
            this.m_panelPreview.Name = "m_panelPreview";
            this.m_panelPreview.PageCaptionFontSize = 14F;
            this.m_panelPreview.Size = new System.Drawing.Size(90, 413);
            this.m_panelPreview.TabIndex = 1;
            // 
            // DocItemView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_panelView);
            this.Controls.Add(this.m_toolStripPageLink);
            this.Controls.Add(this.m_splitterPreview);
            this.Controls.Add(this.m_panelPreview);
            this.Name = "DocItemView";
            this.Size = new System.Drawing.Size(586, 413);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Reads the first main page panel, so a document with at least one page must be set first;
        /// on an empty panel, Controls[0] throws.
        /// </summary>
        public float GetScaleFactor()
        {
            return ((PagePanel)m_panelView.Controls[0]).ScaleFactor;
        }

        public DocItemView()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            m_panelPreview.AutoScroll = true;
            m_panelView.AutoScroll = true;
            // Thumbnail captions use size 12, smaller than the designer's 14.
            m_panelPreview.PageCaptionFontSize = 12;
            m_panelPreview.DocumentThumbClick += new DocumentPanel.DocumentThumbClickDelegate(m_panelPreview_DocumentThumbClick);
            m_panelView.DocumentScroll += new DocumentPanel.DocumentScrollDelegate(m_panelView_DocumentScroll);
            this.Resize += new EventHandler(DocItemView_Resize);
            m_toolStripPageLink.ItemClicked += new ToolStripItemClickedEventHandler(m_toolStripPageLink_ItemClicked);
        }

        void m_panelPreview_DocumentThumbClick(float percent, int page)
        {
            m_panelView.ScrollToPagePoint(percent, page);
        }

        /// <summary>
        /// Clears every thumbnail's zoom rectangle, then marks each visible part of the main view,
        /// scaled by the thumbnail-to-page height ratio. Example: thumbnail height 200 and page
        /// height 1000 give factor 0.2, so visible rect (0,300,800,400) becomes (0,60,160,80).
        /// visiblePages[i] indexes the preview controls directly as a page number.
        /// </summary>
        void m_panelView_DocumentScroll(List<Int32> visiblePages, List<Rectangle> visibleRects)
        {
            if (m_panelView.Controls.Count > 0 && m_panelPreview.Controls.Count > 0)
            {
                for (Int32 i = 0; i < m_panelPreview.Controls.Count; i++)
                {
                    ((PagePanel)m_panelPreview.Controls[i]).SetZoomRectangle(Rectangle.Empty);
                }

                PagePanel firstThumb = (PagePanel)m_panelPreview.Controls[0];
                PagePanel firstPage = (PagePanel)m_panelView.Controls[0];

                float factor = (float)firstThumb.ClientSize.Height / (float)firstPage.ClientSize.Height;

                for (Int32 i = 0; i < visiblePages.Count; i++)
                {
                    PagePanel panel = (PagePanel)m_panelPreview.Controls[visiblePages[i]];

                    Rectangle r = visibleRects[i];
                    Rectangle rect = new Rectangle();

                    float x = r.X * factor;
                    float y = r.Y * factor;
                    float w = r.Width * factor;
                    float h = r.Height * factor;

                    // Casting truncates toward zero.
                    rect.X = (Int32)x;
                    rect.Y = (Int32)y;
                    rect.Width = (Int32)w;
                    rect.Height = (Int32)h;
                    panel.SetZoomRectangle(rect);
                }
            }
        }

        public void SetAutoScrollPosition(float position)
        {
            m_panelView.SetAutoScrollPosition(position);
        }

        public float GetAutoScrollPosition()
        {
            return m_panelView.GetAutoScrollPosition();
        }

        public void FireDocumentScroll()
        {
            m_panelView.FireDocumentScroll();
        }

        /// <summary>
        /// The label Name holds the zero-based page index and its Text the one-based number. The
        /// red color stays until SetDocument rebuilds the links.
        /// </summary>
        void m_toolStripPageLink_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            e.ClickedItem.ForeColor = Color.Red;
            Int32 index = Convert.ToInt32(e.ClickedItem.Name);
            m_panelView.ScrollControlIntoView(m_panelView.Controls[index]);
            // AutoScrollPosition reads negative but is set positive. Reading -1200 sets 1180,
            // moving the view 20 pixels back up after the page was scrolled into view.
            m_panelView.AutoScrollPosition = new Point(0, -m_panelView.AutoScrollPosition.Y - PAGE_MARGIN);
            // The scroll was set in code, so the event is raised here to update the thumbnail
            // rectangles.
            m_panelView.FireDocumentScroll();
        }

        public void SetPageThumbsVisible(Boolean visible)
        {
            m_panelPreview.Visible = visible;
            m_splitterPreview.Visible = visible;
        }

        public void SetPagelinkVisible(Boolean visible)
        {
            m_toolStripPageLink.Visible = visible;
        }

        public Document GetDocument()
        {
            return m_docItem;
        }

        /// <summary>
        /// doc must not be null, since its Pages are read right away. Old panels are disposed, then
        /// thumbnails are built, then full pages, then the links.
        /// </summary>
        public void SetDocument(Document doc)
        {
            m_docItem = doc;
            
            // Iterates a copy because disposing a child removes it from Controls, which would
            // change the collection during enumeration.
            foreach (var item in new System.Collections.ArrayList(m_panelView.Controls))
            {
                ((Control)item).Dispose();
            }

            foreach (var item in new System.Collections.ArrayList(m_panelPreview.Controls))
            {
                ((Control)item).Dispose();
            }

            m_panelView.Controls.Clear();
            m_panelPreview.Controls.Clear();
            m_toolStripPageLink.Items.Clear();

            int top = 0;

            int pagecount = m_docItem.Pages.Count;

            // The width is fixed once per column from the current client width, so a resize needs
            // a rebuild.
            int width = m_panelPreview.ClientSize.Width - PAGE_HEADER_HEIGHT;

            for (int i = 0; i < pagecount; i++)
            {
                Page page = m_docItem.Pages[i];
                PagePanel pagepanel = new PagePanel(false);
                pagepanel.Cursor = Cursors.Hand;
                // AutoScrollPosition.Y is zero or negative, which turns content coordinates into
                // client coordinates. Example: scrolled 300, first page gets Y = 0 + 25 - 300 =
                // -275.
                pagepanel.Location = new Point(PAGE_LEFT_MARGIN, top + PAGE_HEADER_HEIGHT + m_panelPreview.AutoScrollPosition.Y);
                pagepanel.SetPage(page);
                m_panelPreview.Controls.Add(pagepanel);

                pagepanel.Width = width;
                pagepanel.Initialize();
                // Height is read after Width is set and Initialize runs, so the next panel stacks
                // below this one.
                top += pagepanel.Height + PAGE_MARGIN;
            }

            top = 0;

            width = m_panelView.ClientSize.Width - PAGE_HEADER_HEIGHT;

            for (int i = 0; i < pagecount; i++)
            {
                Page page = m_docItem.Pages[i];
                PagePanel pagepanel = new PagePanel(true);
                pagepanel.Location = new Point(PAGE_LEFT_MARGIN, top + PAGE_HEADER_HEIGHT + m_panelView.AutoScrollPosition.Y);
                pagepanel.SetPage(page);
                // Only the main-view panels are linked back to their pages; thumbnails are not.
                page.SetPagePanel(pagepanel);
                m_panelView.Controls.Add(pagepanel);

                pagepanel.Width = width;
                pagepanel.Initialize();
                top += pagepanel.Height + PAGE_MARGIN;
               
            }

            for (int i = 0; i < pagecount; i++)
            {
                ToolStripLabel label = new ToolStripLabel();
                label.Name = i.ToString();
                label.Text = (i + 1).ToString();
                label.IsLink = true;
                m_toolStripPageLink.Items.Add(label);
            }

            m_panelView.Document = doc;
            // Raised right after loading so the thumbnails show the initial visible area.
            m_panelView.FireDocumentScroll();
            m_panelView.Focus();
        }

        /// <summary>
        /// Saves the scroll position, rebuilds the panels for the new size, passes the negated
        /// saved value back and refreshes the thumbnail rectangles.
        /// </summary>
        void ResizePanels()
        {
            WaitCursor.Show();
            float position = GetAutoScrollPosition();
            SetDocument(m_docItem);
            SetAutoScrollPosition(-position);
            m_panelView.FireDocumentScroll();
         }

        void DocItemView_Resize(object sender, EventArgs e)
        {
            if (m_docItem != null)
            {
                this.ResizePanels();
            }
        }

        /// <summary>
        /// Snaps the thumbnail column to 100 pixels when dragged below 150, and to 180 when dragged
        /// past 270. Widths in between are kept. The panels are then rebuilt.
        /// </summary>
        void m_splitterPreview_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (e.SplitX < 150)
            {
                m_panelPreview.Width = 100;
            }
            if (e.SplitX > 270)
            {
                m_panelPreview.Width = 180;
            }

            if (m_docItem != null)
            {
                this.ResizePanels();
            }
        }

        /// <summary>
        /// Null until SetDocument runs; the resize and splitter handlers test it before rebuilding.
        /// </summary>
        Document m_docItem;
    }
}
