/*
 * Event argument classes that carry one payload, or a few filter values, from the code that raises
 * an event to its handlers. The generic EventArgs<T> wraps any value. The other classes each hold
 * a Buchung, Auswertung, UStVA, Pool, KassenbuchBuchung or a set of filter settings. Most expose
 * public fields that their constructors fill, and LogWriterEventArgs exposes read-only properties
 * instead.
 */
using System;
using System.ComponentModel;
using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Objekte.OPWesen;
using Lanvitra.Basis.Objekte.Kassenbuch;
using Lanvitra.Basis.Enums;
using System.Collections.Generic;

namespace Lanvitra.Basis.EventArgs
{
    /// <summary>
    /// Value has a public setter, so a handler can replace the payload after construction.
    /// </summary>
    public class EventArgs<T> : System.EventArgs
    {
        private T m_Value;
        public T Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }

        public EventArgs(T value)
        {
            Value = value;
        }
    }
    /// <summary>
    /// Time and Message are fixed by the constructor and have no setters. Time is stored exactly as
    /// passed in and is not stamped here.
    /// </summary>
    public class LogWriterEventArgs : System.EventArgs
    {
        private string m_Message;
        private DateTime m_Time;


        [Description("Specifyes the message post time")]
        public DateTime Time
        {
            get { return m_Time; }
        }

        [Description("Specifyes the message")]
        public string Message
        {
            get { return m_Message; }
        }

        public LogWriterEventArgs(DateTime time, string message)
        {
            m_Time = time;
            m_Message = message;
        }
    }

    /// <summary>
    /// Says which input field an error belongs to, using the nested Field enum.
    /// </summary>
    public class InputErrorEventArg : System.EventArgs
    {
        public Field field;

        public InputErrorEventArg(InputErrorEventArg.Field field)
        {
            this.field = field;
        }

        public enum Field
        {
            Betrag,
            BelegDatum,
            ReferenzNummer,
            Beleg
        }

    }

    public class BuchungEventArg : System.EventArgs
    {
        public Buchung hBuchung;

        public BuchungEventArg(Buchung hBuchung)
        {
            this.hBuchung = hBuchung;
        }

    }

    public class AuswertungEventArg : System.EventArgs
    {
        public Auswertung hAuswertung;

        public AuswertungEventArg(Auswertung hAuswertung)
        {
            this.hAuswertung = hAuswertung;
        }

    }

    public class UStVAEventArg : System.EventArgs
    {
        public UStVA hUStVA;

        public UStVAEventArg(UStVA hUStVA)
        {
            this.hUStVA = hUStVA;
        }
    }

    public class PoolEventArg : System.EventArgs
    {
        public Pool hPool;

        public PoolEventArg(Pool hPool)
        {
            this.hPool = hPool;
        }
    }

    public class KassenbuchungEventArg : System.EventArgs
    {
        public KassenbuchBuchung kbuchung;
        public KassenbuchungEventArg(KassenbuchBuchung buch)
        {
            kbuchung = buch;
        }
    }
    /// <summary>
    /// year and month are stored as given, with no range check. Their meaning is left to whoever
    /// handles the event.
    /// </summary>
    public class KassenbuchListUpdateArg : System.EventArgs
    {
        public int year;
        public int month;
        public bool inclDeleted;

        public KassenbuchListUpdateArg(int year, int month, bool inclDeleted)
        {
            this.year = year;
            this.month = month;
            this.inclDeleted = inclDeleted;
        }
    }

    /// <summary>
    /// Four filter values are copied unchanged from the constructor arguments: the account type,
    /// the all-accounts flag, and an account id and name.
    /// </summary>
    public class KontoblattKontenFilterUpdateArg : System.EventArgs
    {
        public KontoType TypeKonto;
        public bool AlleKonten;

        public string IDKonto;
        public string NameKonto;

        public KontoblattKontenFilterUpdateArg(KontoType type, bool konten, string id, string name)
        {
            TypeKonto = type;
            AlleKonten = konten;
            IDKonto = id;
            NameKonto = name;
        }
    }

    public class ExecuteOPEventArg: System.EventArgs
    {
        /// <summary>
        /// Two-level map of OP lists. It is keyed first by PersonenKonto and then by string, and
        /// both levels are kept in key order.
        /// </summary>
        public SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> hOPList;
        public LinkedList<UStVA> hUStVAList;
        public bool m_bDomicileNotForeign;
        public DateTime? dtExecutionDay;

        public ExecuteOPEventArg(SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> hOPList, LinkedList<UStVA> hUStVAList, DateTime? dtExecutionDay, bool bDomicileNotForeign)
        {
           this.hOPList = hOPList;
           this.hUStVAList = hUStVAList;
           this.dtExecutionDay = dtExecutionDay;
           this.m_bDomicileNotForeign = bDomicileNotForeign;
        }
        /// <summary>
        /// This overload leaves m_bDomicileNotForeign at its default of false.
        /// </summary>
        public ExecuteOPEventArg(SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> hOPList, LinkedList<UStVA> hUStVAList, DateTime? dtExecutionDay)
        {
           this.hOPList = hOPList;
           this.hUStVAList = hUStVAList;
           this.dtExecutionDay = dtExecutionDay;
        }
        /// <summary>
        /// dtExecutionDay becomes the local time at construction, not null. A null execution day
        /// needs the three-argument overload.
        /// </summary>
        public ExecuteOPEventArg(SortedDictionary<PersonenKonto, SortedDictionary<string, LinkedList<OP>>> hOPList, LinkedList<UStVA> hUStVAList)
        {
            this.hOPList = hOPList;
            this.hUStVAList = hUStVAList;
            this.dtExecutionDay = DateTime.Now;
        }
    }
}
