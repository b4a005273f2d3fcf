using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lanvitra.Basis.EventArgs;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.UI;

namespace Lanvitra.Basis.Delegates
{
    #region Custom Delegates

    /// <summary>
    /// Eventhandler für das Updaten der Anzeige der Kassenbuchsummen in der Kassenbuchlistenmaske 
    /// </summary>
    public delegate void KassenbuchListUpdateEventHandler(object sender, KassenbuchListUpdateArg e);

    // Eventhandler für Änderung der Auswahl im Kontenfilter in der KontoblattKontenView
    public delegate void KontoblattKontenFilterEventHandler(object sender, KontoblattKontenFilterUpdateArg e);

    /// <summary>
    /// Declares the Executed Event Handler to save the current Report in RechnungAnKunde.
    /// </summary>
    public delegate void ExecuteOPEventHandler(object sender, ExecuteOPEventArg e);

    /// <summary>
    /// Declares the CurrentReportChanged EventHandler for util Classes using Report objects.
    /// </summary>
    public delegate void CurrentReportChangedEventHandler(object sender, System.EventArgs e);

    /// <summary>
    /// Declares the CurrentBelegChanged EventHandler for util Classes using Report objects.
    /// </summary>
    public delegate void CurrentBelegChangedEventHandler(object sender, System.EventArgs e);

    /// <summary>
    /// Declares the EventArgs for the current Auswertungsperiode changes.
    /// </summary>
    public delegate void CurrentAuswertungenPeriodeChanged(object sender, Lanvitra.Basis.EventArgs.EventArgs<string> e);

    /// <summary>
    /// Declares the ViewChanged EventHandler for util Classes using Auswertung objects.
    /// </summary>
    public delegate void CurrentAuswertungChangedEventHandler(object sender, AuswertungEventArg e);

    /// <summary>
    /// Declares the ViewChanged EventHandler for util Classes using Auswertung objects.
    /// </summary>
    public delegate void CurrentAuswertungPageChangedEventHandler(object sender, System.EventArgs e);


    /// <summary>
    /// Declares the CurrentBewegungChange EventHandler for util Classes using Bewegung objects.
    /// </summary>
    public delegate void CurrentBewegungChangedEventHandler(object sender, System.EventArgs e);

    /// <summary>
    /// Declares the StatusTextPopped EventHandler for util Classes using Financekonto objects.
    /// </summary>
    public delegate void PopStatusTextEventHandler(object sender, System.EventArgs e);

    /// <summary>
    /// Declares the CurrentBewegungChange EventHandler for util Classes using Finanzkonto objects.
    /// </summary>
    public delegate void CurrentFinanzkontoChangedEventHandler(object sender, System.EventArgs e);

    /// <summary>
    /// Declares the KassenbuchBelegChanged EventHandler for util Classes using Kassenbucheintrag objects.
    /// </summary>
    public delegate void CurrentKassenbuchBelegChangedEventHandler(object sender, KassenbuchungEventArg e);

    /// <summary>
    /// Declares the StatusTextPushed EventHandler for util Classes using Usereinstellungen objects.
    /// </summary>
    public delegate void PushStatusTextEventHandler(object sender, Lanvitra.Basis.EventArgs.EventArgs<string> e);

    /// <summary>
    /// Declares the InputError EventHandler for the Textchanged event to inform the customer about wrong input.
    /// </summary>
    public delegate void InputErrorEventHandler(object sender, InputErrorEventArg e);

    /// <summary>
    /// Task and subtask each have three events: the text, the progress value and the progress
    /// maximum. Value and maximum are sent as separate EventArgs&lt;int&gt;.
    /// </summary>
    public delegate void SubTaskChanged(object sender, Lanvitra.Basis.EventArgs.EventArgs<string> e);

    public delegate void SubTaskProgressChanged(object sender, Lanvitra.Basis.EventArgs.EventArgs<int> e);

    public delegate void SubTaskProgressMaximumChanged(object sender, Lanvitra.Basis.EventArgs.EventArgs<int> e);

    public delegate void TaskChanged(object sender, Lanvitra.Basis.EventArgs.EventArgs<string> e);

    public delegate void TaskProgressChanged(object sender, Lanvitra.Basis.EventArgs.EventArgs<int> e);

    public delegate void TaskProgressMaximumChanged(object sender, Lanvitra.Basis.EventArgs.EventArgs<int> e);

    // Item changed evetns for the collections
    /// <summary>
    /// Event wird ausgelöst, wenn in einer ViewMaske die Selektion geändert wird
    /// </summary>
    public delegate void OPSelectionChangedEventHandler(object sender, Lanvitra.Basis.EventArgs.EventArgs<int> e);

    // -> UStVA Status Liste
    public delegate void UStVAStatusChangedEventHandler(object sender, UStVAEventArg e);

    /// <summary>
    /// Takes the search text and returns a bool to the caller instead of raising an event.
    /// </summary>
    public delegate bool JumpToNextOPHandler(string strSearch);
    public delegate bool JumpToOPHandler(string strSearch);

    // -> UStVA Liste
    /// <summary>
    /// Declares the CurrentUStVAChanged EventHandler for util Classes using UStVA objects.
    /// </summary>
    public delegate void CurrentUStVAChangedEventHandler(object sender, UStVAEventArg e);

    /// <summary>
    /// Eventhandler, reagiert auf das Updaten der Delegatin für den Tooltip in velocity Masken
    /// </summary>
    public delegate void UpdateDboxPoolOCREventHandler(object sender, int poolID);

    #region Finden

    /// <summary>
    /// Carries no data beyond System.EventArgs.
    /// </summary>
    public delegate void SearchResultsChangedHandler(object sender, System.EventArgs e);

    #endregion Finden

    #region D-Box

    /// <summary>
    /// Eventhandler Declaration, um den Druck auszulösen.
    /// </summary>
    public delegate void CurrentDboxPoolChangedEventHandler(object sender, PoolEventArg e);

    /// <summary>
    /// Eventhandler  Declaration, um den Druck auszulösen.
    /// </summary>
    public delegate void CurrentPoolChangedEventHandler(object sender, PoolEventArg e);

    /// <summary>
    /// Uses the Windows Forms DragEventArgs, so handlers get the dropped Data and the drop effect.
    /// </summary>
    public delegate void FinishDragAndDropVorabscan(object sender, DragEventArgs de);

    #endregion D-Box

    #endregion Custom Delegates

    #region "Buchungsklammer"

    /// <summary>
    /// A Delegate for the Deleting Buchungseintrag
    /// </summary>
    public delegate void BuchungDeletedEventHandler(object sender, Lanvitra.Basis.EventArgs.BuchungEventArg e);

    /// <summary>
    ///     Die Delegate die sendet, dass eine Buchung gespeichert wurde und
    ///     Updates der ListenViews erfolgen müssen
    /// </summary>
    /// <param name="sender">Wer Sendet die Antwort</param>
    /// <param name="e">Beschreibt das Ereigniss der Wiederholung von XYZ</param>
    public delegate void BuchungSavedEventHandler(object sender, Lanvitra.Basis.EventArgs.BuchungEventArg e);

    /// <summary>
    ///     Die Delegate behandelt das Ereigniss, dass eine neue Buchung
    ///     erstellt wurde oder eine alte gewechselt wurde
    /// </summary>
    /// <param name="sender">Wer Sendet die Antwort</param>
    /// <param name="e">Beschreibt das Ereigniss der Wiederholung von XYZ</param>
    public delegate void CurrentBuchungChangedEventHandler(object sender, Lanvitra.Basis.EventArgs.BuchungEventArg e);

    // Wird benötigt um das Update der Buchungen in der Klammermaske auszulösen wird in EventHandlerSubs.cs aufgerufen
    // neue Buchungen sind markiert
    // Übergabe der Aktuellen Buchungen als Liste
    public delegate void UpdateSelectionForKlammern(object sender, List<Buchung> ToKlammern);

    /// <summary>
    /// Unlike the event delegates, these two return a ContentForm to the caller.
    /// </summary>
    public delegate Lanvitra.Basis.UI.ContentForm GetArchivOPFormHandler();

    public delegate Lanvitra.Basis.UI.ContentForm GetArchivOPListFormHandler();

    #endregion "Buchungsklammer"
}

/// <summary>
/// Declared outside any namespace, so the enum lives in the global namespace. None = 0 is its
/// default value.
/// </summary>
public enum SurveyDialogResult
{
    None = 0,
    OpenLink = 1,
    Skip = 2,
    DontShowAgain = 3,
}
