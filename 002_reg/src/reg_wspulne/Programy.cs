/*
 * Defines products as bits of a 64-bit flags enum and converts between that enum, lists of names
 * or single flags, and a legacy numbering from 1 to 26. ListaProgramowFromNumber and
 * ListaProgramowToList split a combined value by testing it against each declared value with
 * bitwise AND. ListaProgramowZStaregoNr and StaryNrZListyProgramow are exact inverses over the
 * legacy numbers, and any other input maps to NaN or 0. SerialNumber is a plain holder of serial
 * strings, status values and one ListaProgramow combination.
 */
namespace reg_wspulne
{
	using System;
	using System.Collections.Generic;

	public static class Programy
	{

        /// <summary>
        /// Each member except NaN occupies its own bit, so members combine with | and are tested
        /// with &amp;; the UInt64 base leaves room for 64 of them, and the lowest 26 bits are used.
        /// </summary>
        [Flags]
        public enum ListaProgramow:UInt64
		{
			NaN = 0b0,
			PAKIET = 0b1,
			SPRZETOWY = 0b10,
			TelbetorPE3 = 0b100,
			TelbetorSchematic = 0b1000,
			TelbetorKalkulacje = 0b0001_0000, //16
			QPower = 0b0010_0000,
			Foton12464 = 0b0100_0000, //64
			PATExpert = 0b1000_0000,
			TelbetorProtocols = 0b1_0000_0000,
			TelbetorPE4 = 0b10_0000_0000,
			TelbetorPAT = 0b100_0000_0000,
			patManager = 0b1000_0000_0000,
			TelbetorReports = 0b0001_0000_0000_0000,
			TelbetorSchematic2 = 0b0010_0000_0000_0000,
			TelbetorPE5 = 0b0100_0000_0000_0000,
			Hydranty= 0b1000_0000_0000_0000,
			PATLite = 0b0001_0000_0000_0000_0000,
			TelbetorReportsPlus = 0b0010_0000_0000_0000_0000,
			Foton2 = 0b0100_0000_0000_0000_0000,

			PATAnaliza = 0b1000_0000_0000_0000_0000,
			GMST = 0b0001_0000_0000_0000_0000_0000,
			GMSTServer = 0b0010_0000_0000_0000_0000_0000,

			KalkulacjeAndroid = 0b0100_0000_0000_0000_0000_0000,
			MavoWattConfigurator = 0b1000_0000_0000_0000_0000_0000,
			Foton3 = 0b0001_0000_0000_0000_0000_0000_0000,
			EvvoZa = 0b0010_0000_0000_0000_0000_0000_0000,
        }

        /// <summary>
        /// Lists the names of the declared flags set in numer, lowest bit first as Enum.GetValues
        /// orders them, translating only SPRZETOWY and PAKIET: for numer 5 (PAKIET and TelbetorPE3)
        /// with lang "RU" the result is Пакет, TelbetorPE3, while other names are returned as
        /// declared.
        /// </summary>
        public static List<string> ListaProgramowFromNumber(ListaProgramow numer, string lang)
        {
            List<string> programs = new List<string>();
            foreach (var p in Enum.GetValues(typeof(Programy.ListaProgramow)))
            {
                // NaN is 0, so this AND is never nonzero for it and NaN never appears in the
                // result; a numer of NaN gives an empty list.
                if (((UInt64)numer & (UInt64)p) != 0)
                {
                    string nameOfEnumValue = Enum.GetName(typeof(Programy.ListaProgramow), (ListaProgramow)p);
                    if(nameOfEnumValue != null)
                    {
                        // Any lang other than PL or RU, including null, gets the English names.
                        switch (lang)
                        {
                            case "PL" :
                                if (nameOfEnumValue == "SPRZETOWY") nameOfEnumValue = "KLUCZ USB";
                                if (nameOfEnumValue == "PAKIET") nameOfEnumValue = "PAKIET";
                                break;
                            case "RU" :
                                if (nameOfEnumValue == "SPRZETOWY") nameOfEnumValue = "USB ключ";
                                if (nameOfEnumValue == "PAKIET") nameOfEnumValue = "Пакет";
                                break;
                            case "EN":
                            default:
                                if (nameOfEnumValue == "SPRZETOWY") nameOfEnumValue = "USB KEY";
                                if (nameOfEnumValue == "PAKIET") nameOfEnumValue = "PACKAGE";
                                break;
                        }
                        programs.Add(nameOfEnumValue);
                    }
                    
                }
            }
            return programs;
        }
        /// <summary>
        /// Same bit split, with declared names unchanged, so SPRZETOWY and PAKIET keep their enum
        /// spellings.
        /// </summary>
        public static List<string> ListaProgramowFromNumber(ListaProgramow numer)
        {
            List<string> programs = new List<string>();
            foreach (var p in Enum.GetValues(typeof(Programy.ListaProgramow)))
            {
                if (((UInt64)numer & (UInt64)p) != 0)
                {
                    string nameOfEnumValue = Enum.GetName(typeof(Programy.ListaProgramow), (ListaProgramow)p);
                    if (nameOfEnumValue != null)
                    {
                        programs.Add(nameOfEnumValue);
                    }

                }
            }
            return programs;
        }
        /// <summary>
        /// Maps a legacy product number to its flag combination; numbers 4, 5, 7 to 10, 13 to 17
        /// and 20 to 26 are bundles that include PAKIET, and every id outside 1 to 26 gives NaN.
        /// </summary>
        public static Programy.ListaProgramow ListaProgramowZStaregoNr(int id)
		{
			Programy.ListaProgramow bity;
			switch (id)
			{
				case 1: bity = ListaProgramow.TelbetorPE3; break;
				case 2: bity = ListaProgramow.TelbetorSchematic; break;
				case 3: bity = ListaProgramow.TelbetorKalkulacje; break;
				case 4: bity = ListaProgramow.PAKIET | ListaProgramow.TelbetorPE3 | ListaProgramow.TelbetorSchematic; break;
				case 5: bity = ListaProgramow.PAKIET | ListaProgramow.TelbetorPE3 | ListaProgramow.TelbetorSchematic | ListaProgramow.TelbetorKalkulacje; break;
				case 6: bity = ListaProgramow.QPower; break;
				case 7: bity = ListaProgramow.PAKIET | ListaProgramow.TelbetorSchematic | ListaProgramow.TelbetorKalkulacje; break;
				case 8: bity = ListaProgramow.PAKIET | ListaProgramow.TelbetorPE3 | ListaProgramow.TelbetorKalkulacje; break;
				case 9: bity = ListaProgramow.PAKIET | ListaProgramow.TelbetorPE3 | ListaProgramow.Foton12464; break;
				case 10: bity = ListaProgramow.PAKIET | ListaProgramow.TelbetorSchematic | ListaProgramow.Foton12464; break;
				case 11: bity = ListaProgramow.TelbetorReports; break;
				case 12: bity = ListaProgramow.Foton12464; break;
				case 13: bity = ListaProgramow.PAKIET | ListaProgramow.TelbetorKalkulacje | ListaProgramow.Foton12464; break;
				case 14: bity = ListaProgramow.PAKIET | ListaProgramow.TelbetorPE3 | ListaProgramow.TelbetorSchematic | ListaProgramow.Foton12464; break;
				case 15: bity = ListaProgramow.PAKIET | ListaProgramow.TelbetorPE3 | ListaProgramow.TelbetorSchematic | ListaProgramow.TelbetorKalkulacje | ListaProgramow.Foton12464; break;
				case 16: bity = ListaProgramow.PAKIET | ListaProgramow.TelbetorSchematic | ListaProgramow.TelbetorKalkulacje | ListaProgramow.Foton12464; break;
				case 17: bity = ListaProgramow.PAKIET | ListaProgramow.TelbetorPE3 | ListaProgramow.TelbetorKalkulacje | ListaProgramow.Foton12464; break;
				case 18: bity = ListaProgramow.PATExpert; break;
				case 19: bity = ListaProgramow.TelbetorPE4; break;
				case 20: bity = ListaProgramow.PAKIET | ListaProgramow.TelbetorSchematic | ListaProgramow.TelbetorPE4; break;
				case 21: bity = ListaProgramow.PAKIET | ListaProgramow.TelbetorSchematic | ListaProgramow.TelbetorKalkulacje | ListaProgramow.TelbetorPE4; break;
				case 22: bity = ListaProgramow.PAKIET | ListaProgramow.TelbetorKalkulacje | ListaProgramow.TelbetorPE4; break;
				case 23: bity = ListaProgramow.PAKIET | ListaProgramow.Foton12464 | ListaProgramow.TelbetorPE4; break;
				case 24: bity = ListaProgramow.PAKIET | ListaProgramow.TelbetorSchematic | ListaProgramow.Foton12464 | ListaProgramow.TelbetorPE4; break;
				case 25: bity = ListaProgramow.PAKIET | ListaProgramow.TelbetorSchematic | ListaProgramow.TelbetorKalkulacje | ListaProgramow.Foton12464 | ListaProgramow.TelbetorPE4; break;
				case 26: bity = ListaProgramow.PAKIET | ListaProgramow.TelbetorKalkulacje | ListaProgramow.Foton12464 | ListaProgramow.TelbetorPE4; break;
				default:
					bity = ListaProgramow.NaN;
					break;
			}
			return bity;
		}

		/// <summary>
		/// Returns the flags themselves rather than names; NaN is left out for the same reason as
		/// in ListaProgramowFromNumber.
		/// </summary>
		public static List<Programy.ListaProgramow> ListaProgramowToList(Programy.ListaProgramow numer)
		{
			List<ListaProgramow> lista = new List<ListaProgramow>();
			foreach (var i in Enum.GetValues(typeof(ListaProgramow)))
			{
				// Returns each set flag separately in enum order, e.g. 13 gives PAKIET,
				// TelbetorPE3, TelbetorSchematic.
				if (((UInt64)i & (UInt64)numer) != 0)
				{
					lista.Add((ListaProgramow)i);
				}
			}
			return lista;
		}

		/// <summary>
		/// A single list instance shared by the whole process, holding four single flags; an Add or
		/// Remove through this field changes it for every reader.
		/// </summary>
		public static List<ListaProgramow> DranelorGroupProgram = new List<ListaProgramow>(new ListaProgramow[]
		{
			ListaProgramow.GMST,
			ListaProgramow.patManager,
			ListaProgramow.MavoWattConfigurator,
			ListaProgramow.GMSTServer
        });

		/// <summary>
		/// Inverse of ListaProgramowZStaregoNr: a value must equal one of the 26 combinations
		/// exactly, so StaryNrZListyProgramow(ListaProgramowZStaregoNr(n)) is n for n from 1 to 26,
		/// while a combination with any extra bit, such as TelbetorPE3 | QPower, falls to default
		/// and gives 0.
		/// </summary>
		public static int StaryNrZListyProgramow (ListaProgramow id)
		{
			int numer = 0;

            switch (id)
            {
				case ListaProgramow.NaN:
					numer = 0;
					break;
				case ListaProgramow.TelbetorPE3:
					numer = 1;
					break;
				case ListaProgramow.TelbetorSchematic:
					numer = 2;
					break;
				case ListaProgramow.TelbetorKalkulacje:
                    numer = 3;
					break;
				// The switch compares whole values: PAKIET | TelbetorPE3 | TelbetorSchematic is 1
				// + 4 + 8 = 13 as a number, and it maps to legacy number 4, not 13.
				case ListaProgramow.PAKIET | ListaProgramow.TelbetorPE3 | ListaProgramow.TelbetorSchematic:
					numer = 4;
					break;
				case ListaProgramow.PAKIET | ListaProgramow.TelbetorPE3 | ListaProgramow.TelbetorSchematic | ListaProgramow.TelbetorKalkulacje:
					numer = 5;
					break;
				case ListaProgramow.QPower:
					numer = 6;
					break;
				case ListaProgramow.PAKIET | ListaProgramow.TelbetorSchematic | ListaProgramow.TelbetorKalkulacje:
					numer = 7;
					break;
				case ListaProgramow.PAKIET | ListaProgramow.TelbetorPE3 | ListaProgramow.TelbetorKalkulacje:
					numer = 8;
					break;
				case ListaProgramow.PAKIET | ListaProgramow.TelbetorPE3 | ListaProgramow.Foton12464:
					numer = 9;
					break;
				case ListaProgramow.PAKIET | ListaProgramow.TelbetorSchematic | ListaProgramow.Foton12464:
					numer = 10;
					break;
				case ListaProgramow.TelbetorReports:
					numer = 11;
					break;
				case ListaProgramow.Foton12464:
					numer = 12;
					break;
				case ListaProgramow.PAKIET | ListaProgramow.TelbetorKalkulacje | ListaProgramow.Foton12464:
					numer = 13;
					break;
				case ListaProgramow.PAKIET | ListaProgramow.TelbetorPE3 | ListaProgramow.TelbetorSchematic | ListaProgramow.Foton12464:
					numer = 14;
					break;
				case ListaProgramow.PAKIET | ListaProgramow.TelbetorPE3 | ListaProgramow.TelbetorSchematic | ListaProgramow.TelbetorKalkulacje | ListaProgramow.Foton12464:
					numer = 15;
					break;
				case ListaProgramow.PAKIET | ListaProgramow.TelbetorSchematic | ListaProgramow.TelbetorKalkulacje | ListaProgramow.Foton12464:
					numer = 16;
					break;
				case ListaProgramow.PAKIET | ListaProgramow.TelbetorPE3 | ListaProgramow.TelbetorKalkulacje | ListaProgramow.Foton12464:
					numer = 17;
					break;
				case ListaProgramow.PATExpert:
					numer = 18;
					break;
				case ListaProgramow.TelbetorPE4:
					numer = 19;
					break;
				case ListaProgramow.PAKIET | ListaProgramow.TelbetorSchematic | ListaProgramow.TelbetorPE4:
					numer = 20;
					break;
				case ListaProgramow.PAKIET | ListaProgramow.TelbetorSchematic | ListaProgramow.TelbetorKalkulacje | ListaProgramow.TelbetorPE4:
					numer = 21;
					break;
				case ListaProgramow.PAKIET | ListaProgramow.TelbetorKalkulacje | ListaProgramow.TelbetorPE4:
					numer = 22;
					break;
				case ListaProgramow.PAKIET | ListaProgramow.Foton12464 | ListaProgramow.TelbetorPE4:
					numer = 23;
					break;
				case ListaProgramow.PAKIET | ListaProgramow.TelbetorSchematic | ListaProgramow.Foton12464 | ListaProgramow.TelbetorPE4:
					numer = 24;
					break;
				case ListaProgramow.PAKIET | ListaProgramow.TelbetorSchematic | ListaProgramow.TelbetorKalkulacje | ListaProgramow.Foton12464 | ListaProgramow.TelbetorPE4:
					numer = 25;
					break;
				case ListaProgramow.PAKIET | ListaProgramow.TelbetorKalkulacje | ListaProgramow.Foton12464 | ListaProgramow.TelbetorPE4:
					numer = 26;
					break;
				default:
					numer = 0;
					break;
			}
			return numer;
		}

	}

	/// <summary>
	/// Mutable holder with no logic of its own: string fields start empty, the list starts empty,
	/// both flag values start as NaN, both booleans start false, and Lang starts null.
	/// </summary>
	internal class SerialNumber
	{
		private string _SN = "";
		public string SN { get => _SN; set => _SN = value; }
		private List<string> _ListaSN = new List<string>();
		public List<string> ListaSN { get => _ListaSN; set => _ListaSN = value; }
		public int typKodu = 0;
		private string _SNUpdate = "";
		public string SNUpdate { get => _SNUpdate; set => _SNUpdate = value; }
		/// <summary>
		/// Qualified with the namespace because, inside this class, the simple name Programy
		/// resolves to the property declared below, not to the static class.
		/// </summary>
		private Programy.ListaProgramow _Programy = reg_wspulne.Programy.ListaProgramow.NaN;
		public Programy.ListaProgramow Programy { get => _Programy; set => _Programy = value; }
		private Programy.ListaProgramow _oldProgram = reg_wspulne.Programy.ListaProgramow.NaN;
		public Programy.ListaProgramow OldProgram { get => _oldProgram; set => _oldProgram = value; }
		private bool _UpDate = false;
		public bool UpDate { get => _UpDate; set => _UpDate = value; }
		private bool _OK = false;
		public bool OK { get => _OK; set => _OK = value; }

		private string lang;
		public string Lang { get => lang; set => lang = value; }
	}
}
