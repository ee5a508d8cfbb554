using System;

//**
// Diese Klasse soll Nachrichten zwischen 2 RenveniaObject-Derivaten zulassen.
// Sowohl der Sender als auch der Empfänger muss von RenveniaObject erben, ansonsten
// wird die Zustellung verweigert.
// Nach Empfang einer Nachricht am Empfänger muss eine Auswertung dieser erfolgen, woraufhin
// dann eine Aktion durchgeführt wird.
// Der Sender muss nicht unbedingt bekannt sein. Sollte mehrere Sender existieren, muss
// anhand des 'Type' enums deduziert werden können, woher sie stammt.

namespace Renvenia.SoltaLor
{
    /// <summary>
    /// Welcher Nachrichten es geben soll, kann hier festgelegt werden. Nochmals zur Erinnerung,
    /// die Typenabfrage muss bei den empfangenden Objekten auch Sinn ergeben!
    /// </summary>
    public class RenveniaMessage
    {
        /// <summary>
        /// Leer is what the parameterless constructor sets. Receivers decide by this type what the
        /// data fields mean.
        /// </summary>
        public enum MessageType
        {
            Leer,

            BrowserResize,
            Neuzeichnen,
            Entfernen,
            Show,             // direkts anzeigen, ohne den gesammten Canvasstack abzuarbeiten
            FensterOeffnen,

            GruppeWechseln,
            KanalWechseln,
            ChargeWechseln,
            ProzessbildWechseln,

            LadenAbgeschlossen,

            MenueleisteButtonGedrueckt,
            KonfigurationNeuLaden,

            NachrichtVonEingebettetemFenster,
            NachrichtVonParent
        }

        //#########################
        //|     öffentliche Felder|
        //#########################
        public MessageType Type { get; set; }
        public RenveniaObjektElement Sender { get; set; }
        public RenveniaObjektElement Empfaenger { get; set; }
        /// <summary>
        /// Generic payload fields whose meaning depends on Type. For example, Entfernen uses iData
        /// for the close reason.
        /// </summary>
        public bool bData { get; set; }
        public int iData { get; set; }
        public double dData { get; set; }
        public string strData { get; set; }
        public object wildCard { get; set; }

        //#########################
        //|     Konstruktoren     |
        //#########################
        public RenveniaMessage()
        {
            // bData, dData and wildCard keep their defaults (false, 0, null). strData starts as an
            // empty string, not null.
            Type = MessageType.Leer;
            Sender = null;
            // Empfaenger must be set before PushMessage, otherwise the queue throws.
            Empfaenger = null;
            iData = 0;
            strData = "";
        }
        public RenveniaMessage(MessageType mType)
        {
            Type = mType;
            Sender = null;
            Empfaenger = null;
            iData = 0;
            strData = "";
        }

        //#########################
        //|  statische Methoden   |
        //#########################
    }
}
