/*
 * Plain holder for one mail row, with the same eight text fields in the same order as the columns
 * built by createDummyds. Every field starts as an empty string, so an unset property reads as ""
 * rather than null.
 */
namespace CommonValues
{
    public class Dataclass
    {
       
        public string NODE
        {
            get { return _NODE; }
            set { _NODE = value; }
        }
        public string SUBJECT
        {
            get { return _SUBJECT; }
            set { _SUBJECT = value; }
        }
        public string TO
        {
            get { return _TO; }
            set { _TO = value; }
        }
        public string FROM
        {
            get { return _FROM; }
            set { _FROM = value; }
        }
        public string CC
        {
            get { return _CC; }
            set { _CC = value; }
        }
        /// <summary>
        /// Named DATATIME to match the column name, but backed by _DATE.
        /// </summary>
        public string DATATIME
        {
            get { return _DATE; }
            set { _DATE = value; }
        }
        public string BODY
        {
            get { return _BODY; }
            set { _BODY = value; }
        }

        /// <summary>
        /// Matches the last column, which readmails fills from its key argument.
        /// </summary>
        public string KEY
        {
            get { return _KEY; }
            set { _KEY = value; }
        }


        private string _NODE = string.Empty;
        private string _SUBJECT = string.Empty;
        private string _TO = string.Empty;
        private string _FROM = string.Empty;
        private string _CC = string.Empty;
        private string _DATE = string.Empty;
        private string _BODY = string.Empty;
        private string _KEY = string.Empty;
    }

}
