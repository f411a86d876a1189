/*
 * Holds one shared set of export settings: source and target paths, the fltsim keys to include,
 * and report option flags. The private constructor fills in defaults, and Instance builds the
 * object on its first call and returns that same object afterwards, so every caller reads and
 * changes one shared state.
 */
namespace ThumbnailExporterX
{
    public class Profile
    {
        private static Profile instance;
        public int version { get; set; }
        public string SourcePath { get; set; }
        public string TargetPath { get; set; }
        public string[] Fltsim { get; set; }
        /// <summary>
        /// Parallel to Fltsim: FltsimSelected[i] marks whether Fltsim[i] is selected, so both
        /// arrays must keep the same length and order.
        /// </summary>
        public bool[] FltsimSelected { get; set; }
        public bool FirstOnly { get; set; }
        public bool IgnoreDuplicates { get; set; }
        public bool IncludeAI { get; set; }
        public bool IncludeTexture { get; set; }
        public bool IncludeThumbnail { get; set; }
        public bool IncludePath { get; set; }
        public bool TextAsTable { get; set; }
        public bool UnderlineTags { get; set; }
        public bool OpenReport { get; set; }
        public bool LargeImage { get; set; }

        private Profile()
        {
            SourcePath = "";
            TargetPath = "";
            Fltsim = new string[] { "title", "description", "sim", "model",
                    "panel", "sound", "texture", "kb_checklists",
                    "kb_reference", "atc_id", "atc_model", "atc_airline",
                    "atc_heavy", "atc_flight_number", "atc_parking_types",
                    "atc_parking_codes", "atc_id_color", "ui_manufacturer",
                    "ui_type", "ui_variation", "ui_typerole", "ui_createdby",
                    "ui_thumbnailfile","prop_anim_ratio","visual_damage" };
            // Sized from Fltsim so the indexes line up; the loop then marks every key selected (25
            // keys, 25 true flags).
            FltsimSelected = new bool[Fltsim.Length];
            for (int i = 0; i < FltsimSelected.Length; i++)
            {
                this.FltsimSelected[i] = true;
            }
            FirstOnly = false;
            IgnoreDuplicates = false;
            IncludeAI = false;
            IncludeTexture = false;
            IncludeThumbnail = false;
            IncludePath = false;
            LargeImage = false;
            TextAsTable = false;
            UnderlineTags = false;
            OpenReport = true;
        }

        public static Profile Instance()
        {
            // The first call builds the defaults; later calls return the same object, keeping any
            // changes callers made to it.
            if (instance == null)
            {
                instance = new Profile();
            }
            return instance;
        }
    }
}
