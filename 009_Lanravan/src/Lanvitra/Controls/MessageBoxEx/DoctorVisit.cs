/*
 * Shows a modal DoctorVisitForm built from the given employee, question, dates and merge flag, and
 * returns its dialog result; the form stays in the static field afterwards.
 */
using System;
using System.Windows.Forms;


namespace Lanvitra.Controls.MessageBoxEx
{
    public class DoctorVisit
    {
        public static DoctorVisitForm	m_hForm;

        public static DialogResult Show(string employee, string question, DateTime date, bool askMerge, DateTime startDay, DateTime endDay)
        {
            if (m_hForm != null)
            {
                m_hForm = null;
            }

            m_hForm	= new DoctorVisitForm(employee, question, date, askMerge, startDay, endDay);
            // The wait cursor is reset while the dialog is open and restored once it closes.
            WaitCursor.ResetWaitCursor();
            DialogResult res	= m_hForm.ShowDialog();
            WaitCursor.ReUseWaitCursor();

            m_hForm.Activate();

            return res;
        }
    }
}
