/*
 * Common fields of every configured input: id, display name, description and an active flag that
 * defaults to true.
 */
namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public class BaseInput 
    {
        public int Id;
        public string DisplayName;
        public string Description;
        public bool IsActive = true;
        /// <summary>
        /// Lists and combo boxes show the display name.
        /// </summary>
        public override string ToString()
        {
            return DisplayName;
        }
    }
}
