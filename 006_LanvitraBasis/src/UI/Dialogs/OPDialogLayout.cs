using System.Drawing;
using System.Windows.Forms;
using Lanravan.UI.Controls;

namespace Lanvitra.Basis.UI.Dialogs
{
    /// <summary>
    /// The common look of the small open-item dialogs: rows of a caption and an input below the
    /// dialog title, and the two flat buttons at the bottom right.
    /// </summary>
    internal static class OPDialogLayout
    {
        internal const int RowHeight = 26;
        internal const int FirstRowTop = 32;
        internal const int CaptionWidth = 150;
        internal const int InputLeft = 170;

        internal static readonly Color ButtonColor = Color.FromArgb(127, 146, 160);

        /// <summary>
        /// Adds a caption in row iRow and places the input beside it.
        /// </summary>
        internal static T AddRow<T>(Form hForm, int iRow, string strCaption, T hInput, int iWidth) where T : Control
        {
            Label hLabel = new Label
            {
                Text = strCaption,
                Location = new Point(12, FirstRowTop + iRow * RowHeight + 3),
                Size = new Size(CaptionWidth, 18),
                Font = new Font("Microsoft Sans Serif", 9F)
            };
            hForm.Controls.Add(hLabel);

            hInput.Location = new Point(InputLeft, FirstRowTop + iRow * RowHeight);
            hInput.Size = new Size(iWidth, 20);
            hInput.TabIndex = iRow;
            hForm.Controls.Add(hInput);
            return hInput;
        }

        /// <summary>
        /// Adds the OK and Cancel buttons below iRows rows and sizes the dialog to fit.
        /// </summary>
        internal static void AddButtons(Form hForm, int iRows, Button hOK, Button hCancel, int iWidth)
        {
            int iTop = FirstRowTop + iRows * RowHeight + 12;
            foreach (Button hButton in new Button[] { hOK, hCancel })
            {
                hButton.BackColor = ButtonColor;
                hButton.FlatStyle = FlatStyle.Flat;
                hButton.FlatAppearance.BorderSize = 0;
                hButton.ForeColor = Color.White;
                hButton.Font = new Font("Microsoft Sans Serif", 9F);
                hButton.Size = new Size(100, 25);
                hButton.TabIndex = 100 + hForm.Controls.Count;
                hForm.Controls.Add(hButton);
            }
            hOK.Text = "&Übernehmen";
            hCancel.Text = "&Abbrechen";
            hCancel.DialogResult = DialogResult.Cancel;
            hCancel.Location = new Point(iWidth - 112, iTop);
            hOK.Location = new Point(iWidth - 218, iTop);
            hForm.ClientSize = new Size(iWidth, iTop + 37);
            hForm.AcceptButton = hOK;
            hForm.CancelButton = hCancel;
        }

        internal static DateTextBox NewDate(System.DateTime? dtValue)
        {
            return new DateTextBox { Value = dtValue };
        }

        internal static UnitTextBox NewAmount(decimal? decValue)
        {
            return new UnitTextBox { IsCurrency = true, Value = decValue };
        }
    }
}
