//***********************************************************************
// Description:
//				The wizard dialog: it holds the pages and the navigation
//				buttons (back, next, cancel, help and finish) and moves
//				between the pages as the buttons are pressed.
//***********************************************************************
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Quabedor.WizardTemplate
{
	/// <summary>
	/// Base form of every wizard. A derived form adds its pages with Controls.Add/AddRange; the
	/// first page added is shown when the form loads. Back and Next walk the pages in the order they
	/// were added unless the current page returns the Name of another page.
	/// </summary>
	public class WizardForm : Form
	{
		protected System.Windows.Forms.Button m_backButton;
		protected System.Windows.Forms.Button m_nextButton;
		protected System.Windows.Forms.Button m_cancelButton;
		protected System.Windows.Forms.Button m_finishButton;
		protected System.Windows.Forms.Button m_helpButton;
		protected System.Windows.Forms.Label m_separator;

		/// <summary>
		/// The pages in the order they were added to the form.
		/// </summary>
		private ArrayList m_pages = new ArrayList();
		/// <summary>
		/// Index in m_pages of the page shown, -1 before the first page is shown.
		/// </summary>
		private int m_selectedIndex = -1;

		public WizardForm()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.m_backButton = new System.Windows.Forms.Button();
			this.m_nextButton = new System.Windows.Forms.Button();
			this.m_cancelButton = new System.Windows.Forms.Button();
			this.m_finishButton = new System.Windows.Forms.Button();
			this.m_helpButton = new System.Windows.Forms.Button();
			this.m_separator = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_backButton
			// 
			this.m_backButton.Location = new System.Drawing.Point(272, 336);
			this.m_backButton.Name = "m_backButton";
			this.m_backButton.Size = new System.Drawing.Size(75, 23);
			this.m_backButton.TabIndex = 1;
			this.m_backButton.Text = "< &Back";
			this.m_backButton.Click += new System.EventHandler(this.m_backButton_Click);
			// 
			// m_nextButton
			// 
			this.m_nextButton.Location = new System.Drawing.Point(352, 336);
			this.m_nextButton.Name = "m_nextButton";
			this.m_nextButton.Size = new System.Drawing.Size(75, 23);
			this.m_nextButton.TabIndex = 2;
			this.m_nextButton.Text = "&Next >";
			this.m_nextButton.Click += new System.EventHandler(this.m_nextButton_Click);
			// 
			// m_cancelButton
			// 
			this.m_cancelButton.Location = new System.Drawing.Point(440, 336);
			this.m_cancelButton.Name = "m_cancelButton";
			this.m_cancelButton.Size = new System.Drawing.Size(75, 23);
			this.m_cancelButton.TabIndex = 4;
			this.m_cancelButton.Text = "Cancel";
			this.m_cancelButton.Click += new System.EventHandler(this.m_cancelButton_Click);
			// 
			// m_finishButton
			// 
			this.m_finishButton.Location = new System.Drawing.Point(352, 336);
			this.m_finishButton.Name = "m_finishButton";
			this.m_finishButton.Size = new System.Drawing.Size(75, 23);
			this.m_finishButton.TabIndex = 3;
			this.m_finishButton.Text = "&Finish";
			this.m_finishButton.Visible = false;
			this.m_finishButton.Click += new System.EventHandler(this.m_finishButton_Click);
			// 
			// m_helpButton
			// 
			this.m_helpButton.Location = new System.Drawing.Point(32, 336);
			this.m_helpButton.Name = "m_helpButton";
			this.m_helpButton.Size = new System.Drawing.Size(75, 23);
			this.m_helpButton.TabIndex = 5;
			this.m_helpButton.Text = "&Help";
			this.m_helpButton.Visible = false;
			this.m_helpButton.Click += new System.EventHandler(this.m_helpButton_Click);
			// 
			// m_separator
			// 
			this.m_separator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_separator.Location = new System.Drawing.Point(0, 320);
			this.m_separator.Name = "m_separator";
			this.m_separator.Size = new System.Drawing.Size(527, 2);
			this.m_separator.TabIndex = 6;
			// 
			// WizardForm
			// 
			this.ClientSize = new System.Drawing.Size(527, 368);
			this.Controls.Add(this.m_backButton);
			this.Controls.Add(this.m_nextButton);
			this.Controls.Add(this.m_cancelButton);
			this.Controls.Add(this.m_finishButton);
			this.Controls.Add(this.m_helpButton);
			this.Controls.Add(this.m_separator);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WizardForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Wizard";
			this.ResumeLayout(false);
		}

		#region Pages

		/// <summary>
		/// Every WizardPage added to the form joins the pages, hidden until it is shown.
		/// </summary>
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			WizardPage page = e.Control as WizardPage;
			if (page != null && !m_pages.Contains(page))
			{
				page.Visible = false;
				page.Location = Point.Empty;
				m_pages.Add(page);
			}
		}

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			base.OnControlRemoved(e);
			int index = m_pages.IndexOf(e.Control);
			if (index >= 0)
			{
				m_pages.RemoveAt(index);
				if (index == m_selectedIndex)
					m_selectedIndex = -1;
				else if (index < m_selectedIndex)
					m_selectedIndex--;
			}
		}

		/// <summary>
		/// Shows the first page once the derived form's Load handlers have run.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (m_selectedIndex < 0 && m_pages.Count > 0)
				ActivatePage(0);
		}

		private WizardPage CurrentPage
		{
			get
			{
				if (m_selectedIndex < 0 || m_selectedIndex >= m_pages.Count)
					return null;
				return (WizardPage)m_pages[m_selectedIndex];
			}
		}

		private int FindPage(string pageName)
		{
			for (int i = 0; i < m_pages.Count; i++)
			{
				if (((WizardPage)m_pages[i]).Name == pageName)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Leaves the current page (if it agrees) and shows the page at newIndex (if it agrees).
		/// </summary>
		private void ActivatePage(int newIndex)
		{
			if (newIndex < 0 || newIndex >= m_pages.Count || newIndex == m_selectedIndex)
				return;

			WizardPage oldPage = CurrentPage;
			WizardPage newPage = (WizardPage)m_pages[newIndex];

			if (oldPage != null && !oldPage.KillActive())
				return;
			if (!newPage.SetActive())
				return;

			m_selectedIndex = newIndex;
			newPage.Location = Point.Empty;
			newPage.Visible = true;
			if (oldPage != null)
				oldPage.Visible = false;

			// Moving the focus into the page raises its Enter event.
			this.ActiveControl = newPage;
		}

		/// <summary>
		/// Acts on a page name returned by OnWizardNext/OnWizardBack: null stays on the page, an
		/// empty name moves by step in the page order, any other name shows that page.
		/// </summary>
		private void MoveTo(string pageName, int step)
		{
			if (pageName == null)
				return;
			if (pageName.Length == 0)
				ActivatePage(m_selectedIndex + step);
			else
				ActivatePage(FindPage(pageName));
		}

		/// <summary>
		/// Shows the page with the given Name.
		/// </summary>
		public void GotoPage(string pageName)
		{
			ActivatePage(FindPage(pageName));
		}

		#endregion

		#region Buttons

		/// <summary>
		/// Enables the buttons given. Finish takes the place of Next while it is offered; Cancel is
		/// enabled with any other button and disabled by WizardButton.None.
		/// </summary>
		public void SetWizardButtons(WizardButton buttons)
		{
			bool finish = (buttons & WizardButton.Finish) != 0;

			m_backButton.Enabled = (buttons & WizardButton.Back) != 0;
			m_nextButton.Enabled = (buttons & WizardButton.Next) != 0;
			m_nextButton.Visible = !finish;
			m_finishButton.Enabled = finish;
			m_finishButton.Visible = finish;
			m_cancelButton.Enabled = (buttons & (WizardButton.Back | WizardButton.Next | WizardButton.Finish | WizardButton.Cancel)) != 0;
			m_helpButton.Enabled = (buttons & WizardButton.Help) != 0;

			this.AcceptButton = finish ? m_finishButton : m_nextButton;
		}

		public void SetBackText(string text)
		{
			m_backButton.Text = text;
		}

		public void SetNextText(string text)
		{
			m_nextButton.Text = text;
		}

		public void SetFinishText(string text)
		{
			m_finishButton.Text = text;
		}

		private void m_backButton_Click(object sender, EventArgs e)
		{
			WizardPage page = CurrentPage;
			if (page != null)
				MoveTo(page.WizardBack(), -1);
		}

		private void m_nextButton_Click(object sender, EventArgs e)
		{
			WizardPage page = CurrentPage;
			if (page != null)
				MoveTo(page.WizardNext(), 1);
		}

		private void m_finishButton_Click(object sender, EventArgs e)
		{
			WizardPage page = CurrentPage;
			if (page == null || page.WizardFinish())
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void m_cancelButton_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void m_helpButton_Click(object sender, EventArgs e)
		{
			WizardPage page = CurrentPage;
			if (page != null)
				page.WizardHelp();
		}

		#endregion
	}
}
