/*
 * Holds integer field numbers as static properties that start at fixed defaults, and any code can
 * reassign them; a new value is shared by every later reader in the process.
 */
namespace eDocument.Fotoware
{
    public static class FotoFieldName
    {
        /// <summary>
        /// Each default holds until some code assigns a new number.
        /// </summary>
        public static int Saksnummer { get; set; } = 21;
        public static int Tittel { get; set; } = 5;
        public static int Emneord { get; set; } = 25;
        public static int Kommune { get; set; } = 90;
        public static int Fylke { get; set; } = 95;
        public static int Caption { get; set; } = 120;
        public static int Vassdragsnummer { get; set; } = 209;
        public static int Vassdragsområde { get; set; } = 210;
        public static int ImageNotes { get; set; } = 230;
        public static int Vannkraftverk { get; set; } = 239;
        public static int Magasinnummer { get; set; } = 241;
        public static int Damnummer { get; set; } = 242;
        public static int Sikkirngstiltak { get; set; } = 250;
        public static int Location { get; set; } = 200;
        public static int Access { get; set; } = 611;
    }
}
