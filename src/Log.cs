using System;
using System.Collections.Generic;

namespace EasyGenerico
{
    /// <summary>
    /// Livello di una voce di log
    /// </summary>
    public enum LogLevel { Debug, Info, Warning, Error }

    /// <summary>
    /// Classe di controllo delle voci di log
    /// </summary>
    public  class LogRow
    {
        /// <summary>
        /// Data della rilevazione
        /// </summary>
        public DateTime Date { get; set; }
        /// <summary>
        /// Livello dell'evento
        /// </summary>
        public LogLevel Level { get; set; }
        /// <summary>
        /// Messaggio da scrivere
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// Stack di chiamate delle funzioni
        /// </summary>
        public string Stack { get; set; }
        /// <summary>
        /// Eventuale errore verificatosi
        /// </summary>
        public string Error { get; set; }
        /// <summary>
        /// Sorgente dell'errore rilevato
        /// </summary>
        public string Source { get; set; }
        /// <summary>
        /// Costruisce la stringa testuale del messaggio di log
        /// </summary>
        /// <returns>Un riepilogo sotto forma di stringa del messaggio rilevato</returns>
        public string ToString()
        {
            // The error fields appear only at Error level, so an exception passed with another
            // level is not printed.
            if(Level == LogLevel.Error)
                return string.Format("[{0}] {2}: {1} => Error '{3}' \r\nStack:\r\n {4}\r\nSource:\r\n{5}", Date, Message, Level.ToString(), Error, Stack, Source);
            else
                return string.Format("[{0}] {2}: {1}", Date, Message, Level.ToString());
        }
    }

    /// <summary>
    /// Classe statica di gestione di operazioni di log
    /// </summary>
    class Logger
    {
        /// <summary>
        /// This list is static and unbounded, shared by the whole process until Clear runs. It is
        /// not synchronized.
        /// </summary>
        static List<LogRow> _logs = new List<LogRow>();

        /// <summary>
        /// Delegato all'aggiunta di una voce di log
        /// </summary>
        public static EventHandler<LogEventArgs> OnAppend;

        /// <summary>
        /// Aggiunta di una voce di log
        /// </summary>
        /// <param name="Level">Livello</param>
        /// <param name="Data">Messaggio</param>
        /// <param name="Ex">Eccezione di riferimento</param>
        public static void Add(LogLevel Level, string Data, Exception Ex = null)
        {
            LogRow row = new LogRow()
            {
                Level = Level,
                Message = Data,
                Date = DateTime.Now
            };
            if (Ex != null)
            {
                row.Error = Ex.Message;
                row.Stack = Ex.StackTrace;
                row.Source = Ex.Source;
            }
            _logs.Add(row);
            // The handler runs on the caller's thread with a null sender. Handlers that touch UI
            // from a worker must marshal back themselves.
            if (OnAppend != null)
                OnAppend(null, new LogEventArgs() { Row = row });
        }

        /// <summary>
        /// Pulizia dei messaggi di log rilevati
        /// </summary>
        public static void Clear()
        {
            _logs.Clear();
        }

        /// <summary>
        /// Stampa testuale dei messaggi di log
        /// </summary>
        /// <returns>Una stampa dei messaggi di log rilevati, per riga</returns>
        public static string ToText()
        {
            string txt = "";
            foreach (var row in _logs)
            {
                // String concatenation in a loop is quadratic in total log size. Each entry ends
                // with CRLF.
                txt += row.ToString() + "\r\n";
            }
            return txt;
        }
    }

    /// <summary>
    /// Argomenti del live di log
    /// </summary>
    public class LogEventArgs : EventArgs
    {
        /// <summary>
        /// Rilevazione di log
        /// </summary>
        public LogRow Row { get; set; }
    }

}
