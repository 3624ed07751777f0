/*
 * Shows two read-only lists for the CG held in m_pMLCharGen: its items and its compositions. Each
 * list is read from the CG only when its Update method runs, so they must be called again after a
 * new template loads. Closing the window by hand only hides it, so the same instance and its lists
 * stay in use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CGDemo
{
	/// <summary>
	/// CG configuration panel: lists the items and compositions of the CG handed over by Form1.
	/// </summary>
	public class FormCG : System.Windows.Forms.Form
	{
		public Form1 m_pParentForm = null;
		public MLCHARGENLib.CoMLCharGenClass m_pMLCharGen = null;

		private System.Windows.Forms.Label labelItems;
		private System.Windows.Forms.ListBox listBoxItems;
		private System.Windows.Forms.Label labelCompositions;
		private System.Windows.Forms.ListBox listBoxCompositions;

		public FormCG()
		{
			InitializeComponent();
		}

		/*fill items list*/
		public void UpdateList()
		{
			listBoxItems.Items.Clear();
			// The list is cleared first, so with no CG it ends empty rather than keeping stale
			// entries.
			if (m_pMLCharGen==null)
				return;
			int _cnt = 0;
			// The count is read once and indexes 0 to count-1 are fetched, each entry shown as id
			// and type, e.g. "logo (image)".
			m_pMLCharGen.ItemsGetCount(out _cnt);
			for (int i=0;i<_cnt;i++)
			{
				string _id,_type;
				m_pMLCharGen.ItemsGetByIndex(i,out _id,out _type);
				listBoxItems.Items.Add(_id+" ("+_type+")");
			}
		}

		/*fill compositions list*/
		public void UpdateCompositionsList()
		{
			listBoxCompositions.Items.Clear();
			if (m_pMLCharGen==null)
				return;
			int _cnt = 0;
			m_pMLCharGen.CompositionsGetCount(out _cnt);
			for (int i=0;i<_cnt;i++)
			{
				string _comp,_id;
				m_pMLCharGen.CompositionsGetByIndex(i,out _comp,out _id);
				listBoxCompositions.Items.Add(_comp+" ("+_id+")");
			}
		}

		private void FormCG_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Form1 shows the same instance again, so a user close only hides it.
			if (e.CloseReason==CloseReason.UserClosing)
			{
				e.Cancel = true;
				Hide();
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelItems = new System.Windows.Forms.Label();
			this.listBoxItems = new System.Windows.Forms.ListBox();
			this.labelCompositions = new System.Windows.Forms.Label();
			this.listBoxCompositions = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// labelItems
			// 
			this.labelItems.Location = new System.Drawing.Point(8, 8);
			this.labelItems.Name = "labelItems";
			this.labelItems.Size = new System.Drawing.Size(240, 16);
			this.labelItems.Text = "CG Items:";
			// 
			// listBoxItems
			// 
			this.listBoxItems.Location = new System.Drawing.Point(8, 28);
			this.listBoxItems.Name = "listBoxItems";
			this.listBoxItems.Size = new System.Drawing.Size(240, 238);
			// 
			// labelCompositions
			// 
			this.labelCompositions.Location = new System.Drawing.Point(256, 8);
			this.labelCompositions.Name = "labelCompositions";
			this.labelCompositions.Size = new System.Drawing.Size(240, 16);
			this.labelCompositions.Text = "Compositions:";
			// 
			// listBoxCompositions
			// 
			this.listBoxCompositions.Location = new System.Drawing.Point(256, 28);
			this.listBoxCompositions.Name = "listBoxCompositions";
			this.listBoxCompositions.Size = new System.Drawing.Size(240, 238);
			// 
			// FormCG
			// 
			this.ClientSize = new System.Drawing.Size(504, 274);
			this.Controls.Add(this.labelItems);
			this.Controls.Add(this.listBoxItems);
			this.Controls.Add(this.labelCompositions);
			this.Controls.Add(this.listBoxCompositions);
			this.Name = "FormCG";
			this.Text = "CG Config Panel";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCG_FormClosing);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
