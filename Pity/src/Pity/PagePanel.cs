using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace Pity
{
	public class PagePanel : Panel
	{
		private Page m_page = null;
		private float m_scaleFactor = 1.0f;
		
		private Image m_image = null;
		private Graphics m_graphics = null;
		public ErrorProvider m_error;
		public ToolTip m_toolTip;
		private bool m_bEditablePanel = false;		
		private Rectangle m_zoomRectangle;

		public float ScaleFactor
		{
			get { return m_scaleFactor; }
		}
		
		public Page Page
		{
			get { return m_page; }
		}

        protected override void Dispose(bool disposing)
        {
        	PageField field;
            foreach(Control ctrl in this.Controls)
            {
            	if (ctrl.Tag != null)
            	{
            		field = (PageField) ctrl.Tag;
            		field.CancelEdit();
            	}
            }

            m_toolTip.RemoveAll();
            m_toolTip.Dispose();
            this.Controls.Clear();
            
            if (m_image != null)
            {
                m_image.Dispose();
            }

            if (m_graphics != null)
                m_graphics.Dispose();

            base.Dispose(disposing);
        }

		public void SetPage(Page p)
		{
			m_page = p;
		}

		public PagePanel(bool bEditable)
		{
			m_bEditablePanel = bEditable;
			
			m_error = new ErrorProvider();
			// The edit control leaves the panel when its value is committed; under Mono a
			// blinking error icon left without its parent then fails on its next blink.
			m_error.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            m_toolTip = new ToolTip();
            m_toolTip.ShowAlways = true;
            m_toolTip.ToolTipIcon = ToolTipIcon.Error;
            m_toolTip.ToolTipTitle = "Błąd:";
		}
		
		public void Initialize()
		{
			if (m_page == null)
				return;

            //exceptions will be rethrown to panel parent

            string    imagePath = Document.GetPathToSoftware() + m_page.ImageName.Replace('\\', System.IO.Path.DirectorySeparatorChar);

            // The cached scaled image sits next to the source image, named with the panel's
            // editable flag as a prefix, so the editable and non-editable panels each keep their
            // own cache file.
            String cachePath = m_page.ImageName.Replace("Png\\", string.Format("{0}Png\\{1}_", Document.GetPathToSoftware(), m_bEditablePanel)).Replace('\\', System.IO.Path.DirectorySeparatorChar);
            int width = 0;
            
            if (System.IO.File.Exists(cachePath))
            {
            	//använd tiles
            	try
            	{
	            	// The image is copied, so it no longer needs the file once the stream is closed.
	            	using (System.IO.FileStream fs = System.IO.File.Open(cachePath, System.IO.FileMode.Open))
	            	using (Image cached = Image.FromStream(fs))
	            		m_image = new Bitmap(cached);
	            	width = m_image.Width;
            	}
            	catch{}
            }

            
            // If the cache is missing, unreadable or was made for another panel width, it is
            // rebuilt from the full image. A width of zero after a failed load always forces the
            // rebuild.
            if (Width != width){
            
            	Image imgWork = Image.FromFile(imagePath);
            	Image.GetThumbnailImageAbort callback = new Image.GetThumbnailImageAbort(ThumbnailCallback);
	            
	            // The height keeps the aspect ratio. For example, a 2304x3264 source at width 576
	            // gives f = 4 and a height of 816.
	            float f = (float)imgWork.Width / Width;
	            float y = (float)imgWork.Height;
	            float newY = y / f;
	            
	            // A cached image of another width is let go before it is replaced.
	            if (m_image != null)
	            	m_image.Dispose();
	            m_image = imgWork.GetThumbnailImage(Width, (int)newY, callback, IntPtr.Zero);
	            imgWork.Dispose();
	            imgWork = null;
            	
	            // A failure to write the cache is ignored, because the panel can still use the
	            // image held in memory.
	            try
            	{
	            	System.IO.FileStream fs = System.IO.File.Open(cachePath, System.IO.FileMode.Create);
	            	m_image.Save(fs, System.Drawing.Imaging.ImageFormat.Png);
	            	fs.Close();
            	}
            	catch{}
            }
			
			this.Height = m_image.Height;
            // Field rectangles are kept in 1152-pixel page units. At a width of 576 the factor is
            // 2, and ScaleRect divides by it.
            m_scaleFactor = (float)1152 / this.Width;

            if (m_graphics != null)
            {
                m_graphics.Dispose();
                m_graphics = null;
            }

            // This graphics object draws the hover outlines straight onto the window outside
            // OnPaint. It is recreated here because the handle or size may have changed.
            m_graphics = Graphics.FromHwndInternal(this.Handle);

            if (m_bEditablePanel)
            {
                // Fields that are already being edited keep their edit controls. The controls are
                // moved and resized to match the new scale.
                for (int i = 0; i < m_page.GetFieldCount(); i++ )
                {
                    if (m_page.GetField(i).InEditState)
                    {
                        Rectangle rect = m_page.GetField(i).ScaleRect(m_scaleFactor);
                        m_page.GetField(i).EditControl.Location = rect.Location;
                        m_page.GetField(i).EditControl.Width = rect.Width;
                        m_page.GetField(i).EditControl.Height = rect.Height;
                    }
                }
            }

			this.Invalidate();
		}
		
		public void SetZoomRectangle(Rectangle r)
		{
			m_zoomRectangle = r;
			this.Invalidate();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			Rectangle rect = Rectangle.Empty;
            bool bContain = false;
            bool bInEditMode = false;
            PageField f = null;
			int i = 0;

            // If no field contains the point, the loop ends with i equal to the field count. That
            // value never matches a real LastRectIndex.
            for (i = 0; i < m_page.GetFieldCount(); i++)
            {
                f = m_page.GetField(i);
                rect = f.ScaleRect(m_scaleFactor);

                bContain = rect.Contains(e.Location);
                if (bContain)
                {
                    bInEditMode = m_page.GetField(i).InEditState;
                    break;
                }
            }

            // The old outline is removed by invalidating its rectangle, grown by one pixel so the
            // border line is repainted too.
            if (m_page.LastRectIndex > -1 && m_page.LastRectIndex != i)
            {            	
                Rectangle r = m_page.GetField(m_page.LastRectIndex).ScaleRect(m_scaleFactor);
            	r.Inflate(1, 1);
                this.Invalidate(r);
                m_page.LastRectIndex = -1;
            }
            
            // An outline is drawn only for a field that is not being edited and is not already
            // outlined. This keeps the outline from being redrawn on every mouse move.
            if (bContain && !bInEditMode && m_page.LastRectIndex != i)
            {
            	if ((f.Attribute & Field.FieldAttribute.ReadOnly) == Field.FieldAttribute.ReadOnly)
					m_graphics.DrawRectangle(Pens.Gray, rect);
            	else
            		m_graphics.DrawRectangle(Pens.Red, rect);
            	
            	m_page.LastRectIndex = i;
            }			
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
        	// Focus moves to the parent first, so the control still being edited loses focus
        	// before the switch.
        	this.Parent.Focus();
			try 
			{
				PageField editField = null;
				
				int p,f;
				// The field still in edit state may be on another page of the document, so it is
				// looked up across all pages.
				if (m_page.Document.FindEditField(out p, out f))
				{
					editField = m_page.Document.Pages[p].GetField(f);
				}
				
				f = FindField(e);
				EditField(f, editField);
			} 
			catch{}
			
			if (this.Parent.Name == "m_panelPreview")
			{
				DocumentPanel p = (DocumentPanel) this.Parent;
				// The click is passed on as a fraction of the page height, from 0 to 1, so that
				// the document view can scroll to the same spot.
				float fPos = (float) e.Y / (float) this.ClientSize.Height;
				p.FireDocumentThumbClick(fPos, m_page.PageNumber);
			}
			
			base.OnMouseClick(e);
		}
		
		public void SetError(Control ctrl, string message)
		{
			Point p = new Point(ctrl.Right, ctrl.Bottom);
            m_error.SetError(ctrl, message);
            if (String.IsNullOrEmpty(message))
            {
            	m_toolTip.RemoveAll();
            }
            else
            {
            	m_toolTip.Show(message, this, p, 5000);
            }            
		}
		
		public void EditField(int iField, PageField lastField)
        {
            try
            {
                // The previous field is committed first. If validation fails, the exception stops
                // the switch to the new field.
                if (lastField != null)
                {                	
                    lastField.UpdateField();
                    SetError(lastField.EditControl, "");
                }

                if (iField != -1)  //Jeżeli klikniemy na polu tekstowym przełączamy na edycje
                {
                    PageField f = m_page.GetField(iField);

                    f.EditField(m_scaleFactor);

                    // Clicking a checkbox field toggles its value straight away, unless the
                    // control is disabled.
                    if (f.GetType() == typeof(PageCheckedField))
                    {
                        CheckBox check = (CheckBox)f.EditControl;

                        if (check.Enabled)
                        {
                            check.Checked = !(bool)f.Value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            	// lastField is null if no field was being edited; then there is no control to mark.
            	if (lastField != null)
            		SetError(lastField.EditControl, ex.Message);
                throw;
            }
		}

		private int FindField(MouseEventArgs e)
		{
			Rectangle rect;
            int iField = -1;
            
            for (int i = 0; i < m_page.GetFieldCount(); i++)
            {            	
            	rect = m_page.GetField(i).ScaleRect(m_scaleFactor);
            	rect.Inflate(1, 1);
            	
            	if (rect.Contains(e.Location))
            	{
            		// Hit testing on a panel that cannot be edited always returns -1, so no field
            		// is selected.
            		if (!m_bEditablePanel)
            			break; //don't select if not edit panel
            		iField = i;
            		break;
            	}
            }
            return iField;
		}

		public bool ThumbnailCallback()
		{
			// GetThumbnailImage requires an abort callback. Returning false lets scaling finish.
			return false;
		}

		/// <summary>
		/// The background is not erased, because OnPaint covers the clip area with the image. This
		/// avoids flicker.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			return;
		}
		
		protected override void OnPaint(PaintEventArgs e)
		{
			if ( m_image != null )
			{
                // Only the invalidated region is copied. Source and destination use the same
                // rectangle, because the image is already at panel scale.
                e.Graphics.DrawImage( m_image, e.ClipRectangle, e.ClipRectangle, GraphicsUnit.Pixel );

                for (int i = 0; i < m_page.GetFieldCount(); i++)
                {
                    // Fields in edit state are drawn by their own edit controls, not painted here.
                    if (!m_page.GetField(i).InEditState)
                    {
                        m_page.GetField(i).Draw(e.Graphics, m_scaleFactor);
                    }
                }
			}

            if (m_bEditablePanel)
            {
            	StringFormat f = new StringFormat();
            	f.Alignment = StringAlignment.Center;
            	f.LineAlignment = StringAlignment.Far;
            	Font font = new Font("Arial", 12, GraphicsUnit.Pixel);
            	e.Graphics.DrawString(
            						  OppSettings.GetManufacturer(), 
            						  font, 
            						  Brushes.Black, 
            						  this.ClientRectangle, 
            						  f);
            	font.Dispose();
            	f.Dispose();
            }
            
            if(!m_zoomRectangle.IsEmpty)
            {
            	using (Pen pen = new Pen(Color.Red, 2))
            		e.Graphics.DrawRectangle(pen, m_zoomRectangle);
            }
		}
	}
}
