using System;
using System.Windows.Forms;
using Lanvitra.Basis.Delegates;

namespace Lanvitra.Basis.UI.Dialogs
{
	/// <summary>
	/// Modeless progress window for work done on the UI thread: a task with its progress bar and
	/// a sub-task (e.g. the current file) with its own bar. The caller sets the properties (and
	/// calls Application.DoEvents), or raises AppContext.RaiseOnTask*/RaiseOnSubTask*, which the
	/// dialog follows while it is open.
	/// </summary>
	public class ProgressDialog : Lanravan.Controls.UI.Dialog
	{
		private System.ComponentModel.IContainer components = null;

		protected System.Windows.Forms.Label labelTask;
		protected System.Windows.Forms.ProgressBar progressTask;
		protected System.Windows.Forms.Label labelSubTask;
		protected System.Windows.Forms.ProgressBar progressSubTask;

		public ProgressDialog()
		{
			InitializeComponent();
			CloseAllowed = false;

			AppContext.Context.OnTaskChanged += new TaskChanged(OnTaskChanged);
			AppContext.Context.OnTaskProgressChanged += new TaskProgressChanged(OnTaskProgressChanged);
			AppContext.Context.OnTaskProgressMaximumChanged += new TaskProgressMaximumChanged(OnTaskProgressMaximumChanged);
			AppContext.Context.OnSubTaskChanged += new SubTaskChanged(OnSubTaskChanged);
			AppContext.Context.OnSubTaskProgressChanged += new SubTaskProgressChanged(OnSubTaskProgressChanged);
			AppContext.Context.OnSubTaskProgressMaximumChanged += new SubTaskProgressMaximumChanged(OnSubTaskProgressMaximumChanged);
		}

		public string Task
		{
			get { return labelTask.Text; }
			set { labelTask.Text = value; Refresh(); }
		}

		public string SubTask
		{
			get { return labelSubTask.Text; }
			set { labelSubTask.Text = value; Refresh(); }
		}

		public int TaskProgress
		{
			get { return progressTask.Value; }
			set { progressTask.Value = Clamp(progressTask, value); }
		}

		public int TaskProgressMaximum
		{
			get { return progressTask.Maximum; }
			set { progressTask.Maximum = Math.Max(0, value); }
		}

		public int SubTaskProgress
		{
			get { return progressSubTask.Value; }
			set { progressSubTask.Value = Clamp(progressSubTask, value); }
		}

		public int SubTaskProgressMaximum
		{
			get { return progressSubTask.Maximum; }
			set { progressSubTask.Maximum = Math.Max(0, value); }
		}

		private static int Clamp(ProgressBar hBar, int iValue)
		{
			return Math.Max(hBar.Minimum, Math.Min(hBar.Maximum, iValue));
		}

		private void OnTaskChanged(object sender, Lanvitra.Basis.EventArgs.EventArgs<string> e)
		{
			Task = e.Value;
		}

		private void OnTaskProgressChanged(object sender, Lanvitra.Basis.EventArgs.EventArgs<int> e)
		{
			TaskProgress = e.Value;
		}

		private void OnTaskProgressMaximumChanged(object sender, Lanvitra.Basis.EventArgs.EventArgs<int> e)
		{
			TaskProgressMaximum = e.Value;
		}

		private void OnSubTaskChanged(object sender, Lanvitra.Basis.EventArgs.EventArgs<string> e)
		{
			SubTask = e.Value;
		}

		private void OnSubTaskProgressChanged(object sender, Lanvitra.Basis.EventArgs.EventArgs<int> e)
		{
			SubTaskProgress = e.Value;
		}

		private void OnSubTaskProgressMaximumChanged(object sender, Lanvitra.Basis.EventArgs.EventArgs<int> e)
		{
			SubTaskProgressMaximum = e.Value;
		}

		protected override void Dispose(bool disposing)
		{
			AppContext.Context.OnTaskChanged -= new TaskChanged(OnTaskChanged);
			AppContext.Context.OnTaskProgressChanged -= new TaskProgressChanged(OnTaskProgressChanged);
			AppContext.Context.OnTaskProgressMaximumChanged -= new TaskProgressMaximumChanged(OnTaskProgressMaximumChanged);
			AppContext.Context.OnSubTaskChanged -= new SubTaskChanged(OnSubTaskChanged);
			AppContext.Context.OnSubTaskProgressChanged -= new SubTaskProgressChanged(OnSubTaskProgressChanged);
			AppContext.Context.OnSubTaskProgressMaximumChanged -= new SubTaskProgressMaximumChanged(OnSubTaskProgressMaximumChanged);

			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelTask = new System.Windows.Forms.Label();
			this.progressTask = new System.Windows.Forms.ProgressBar();
			this.labelSubTask = new System.Windows.Forms.Label();
			this.progressSubTask = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			//
			// labelTask
			//
			this.labelTask.AutoEllipsis = true;
			this.labelTask.Location = new System.Drawing.Point(12, 34);
			this.labelTask.Name = "labelTask";
			this.labelTask.Size = new System.Drawing.Size(510, 16);
			this.labelTask.TabIndex = 0;
			//
			// progressTask
			//
			this.progressTask.Location = new System.Drawing.Point(12, 54);
			this.progressTask.Name = "progressTask";
			this.progressTask.Size = new System.Drawing.Size(510, 18);
			this.progressTask.TabIndex = 1;
			//
			// labelSubTask
			//
			this.labelSubTask.AutoEllipsis = true;
			this.labelSubTask.Location = new System.Drawing.Point(12, 84);
			this.labelSubTask.Name = "labelSubTask";
			this.labelSubTask.Size = new System.Drawing.Size(510, 16);
			this.labelSubTask.TabIndex = 2;
			//
			// progressSubTask
			//
			this.progressSubTask.Location = new System.Drawing.Point(12, 104);
			this.progressSubTask.Name = "progressSubTask";
			this.progressSubTask.Size = new System.Drawing.Size(510, 18);
			this.progressSubTask.TabIndex = 3;
			//
			// ProgressDialog
			//
			this.ClientSize = new System.Drawing.Size(537, 136);
			this.Controls.Add(this.labelTask);
			this.Controls.Add(this.progressTask);
			this.Controls.Add(this.labelSubTask);
			this.Controls.Add(this.progressSubTask);
			this.Name = "ProgressDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Bitte warten";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
