/*
 * Makes a flat copy of a PlikPrzesylki by copying its values one property at a time when it is
 * constructed, and adds display names for the office, the company and the creator. The two filling
 * constructors copy the same twelve fields. They differ only in where BiuroAkronim, FirmaNazwa and
 * CreatorName come from: either strings passed in by the caller, or the Biuro, Firma and Creator
 * objects hanging off przesylka.
 */
using Midero.InvoiceDigitizer.Faktury4U.Models.Enums;
using System;

namespace Midero.InvoiceDigitizer.Faktury4U.Models.Info
{
    public class PlikPrzesylkiInfo
    {
        public Guid Id { get; set; }
        public string OryginalnaNazwaPliku { get; set; }
        public DateTime? OryginalnaDataModyfikacji { get; set; }
        public DateTime DataUtworzenia { get; set; }
        public DateTime? OstatnioUdostepniony { get; set; }
        public Guid? IDUserId { get; set; }
        public int Size { get; set; }
        public PlikPrzesylkiStatus Status { get; set; }
        public string Uwagi { get; set; }
        public Guid CreatorId { get; set; }
        public string CreatorName { get; set; }
        public Guid BiuroRachunkoweId { get; set; }
        public string BiuroAkronim { get; set; }
        public string FirmaNIP { get; set; }
        public string FirmaNazwa { get; set; }

        /// <summary>
        /// Takes the three names as arguments, so it never reads przesylka.Biuro, Firma or Creator.
        /// Only przesylka itself must be non-null, or the first read from it throws.
        /// </summary>
        public PlikPrzesylkiInfo(PlikPrzesylki przesylka, string biuro, string firma, string utworzyl)
        {
            BiuroAkronim = biuro;
            BiuroRachunkoweId = przesylka.BiuroRachunkoweId;
            CreatorId = przesylka.CreatorId;
            CreatorName = utworzyl;
            DataUtworzenia = przesylka.DataUtworzenia;
            FirmaNazwa = firma;
            FirmaNIP = przesylka.FirmaNIP;
            Id = przesylka.Id;
            IDUserId = przesylka.idUserId;
            OryginalnaDataModyfikacji = przesylka.OryginalnaDataModyfikacji;
            OryginalnaNazwaPliku = przesylka.OryginalnaNazwaPliku;
            OstatnioUdostepniony = przesylka.OstatnioUdostepniony;
            Size = przesylka.Size;
            Status = przesylka.Status;
            Uwagi = przesylka.Uwagi;
        }

        /// <summary>
        /// Leaves every property at its default value, such as empty Guids, null strings and
        /// DateTime.MinValue, for callers that fill it through setters.
        /// </summary>
        public PlikPrzesylkiInfo()
        {
        }

        /// <summary>
        /// Reads the names through przesylka.Biuro, Creator and Firma, so all three must be set and
        /// non-null. If any one is null, this constructor throws NullReferenceException.
        /// </summary>
        public PlikPrzesylkiInfo(PlikPrzesylki przesylka)
        {
            BiuroAkronim = przesylka.Biuro.Akronim;
            BiuroRachunkoweId = przesylka.BiuroRachunkoweId;
            CreatorId = przesylka.CreatorId;
            CreatorName = przesylka.Creator.Nazwa;
            DataUtworzenia = przesylka.DataUtworzenia;
            FirmaNazwa = przesylka.Firma.Nazwa;
            FirmaNIP = przesylka.FirmaNIP;
            Id = przesylka.Id;
            IDUserId = przesylka.idUserId;
            OryginalnaDataModyfikacji = przesylka.OryginalnaDataModyfikacji;
            OryginalnaNazwaPliku = przesylka.OryginalnaNazwaPliku;
            OstatnioUdostepniony = przesylka.OstatnioUdostepniony;
            Size = przesylka.Size;
            Status = przesylka.Status;
            Uwagi = przesylka.Uwagi;
        }
    }
}
