/*
 * Holds one family entry: an integer Id and a name. The name setter never stores null and cuts the
 * name to at most C_FAMILY_LINE_NAME_LEN characters.
 */
namespace SoltaRio.Data
{
    public class ClsFamilyData
    {
        public static int C_FAMILY_LINE_NAME_LEN = 30;

        private string mName = string.Empty;

        public int Id { get; set; }

        public string Name
        {
            get
            {
                return mName;
            }
            set
            {
                if(string.IsNullOrEmpty(value))
                {
                    mName = string.Empty;
                }
                else if(value.Length > C_FAMILY_LINE_NAME_LEN)
                {
                    // A name that is too long is cut, not rejected. For example, a 35-character
                    // value keeps only its first 30 characters.
                    mName = value.Substring(0, C_FAMILY_LINE_NAME_LEN);
                }
                else
                {
                    mName = value;
                }
            }
        }
    }
}
