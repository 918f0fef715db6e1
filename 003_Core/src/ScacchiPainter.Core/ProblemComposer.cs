/*
 * Plain holder for a composer's contact details. Every field starts as an empty string, so a
 * property returns null only if null was assigned to it.
 */
namespace ScacchiPainter.Core
{
    public class ProblemComposer
    {
        private string _NameAndSurname = "";

        public string NameAndSurname
        {
            get { return _NameAndSurname; }
            set { _NameAndSurname = value; }
        }
        private string _Address = "";

        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }
        private string _City = "";

        public string City
        {
            get { return _City; }
            set { _City = value; }
        }
        private string _Phone = "";

        public string Phone
        {
            get { return _Phone; }
            set { _Phone = value; }
        }
        private string _ZipCode = "";

        public string ZipCode
        {
            get { return _ZipCode; }
            set { _ZipCode = value; }
        }
        private string _StateOrProvince = "";

        public string StateOrProvince
        {
            get { return _StateOrProvince; }
            set { _StateOrProvince = value; }
        }
        private string _Country = "";

        public string Country
        {
            get { return _Country; }
            set { _Country = value; }
        }

        /// <summary>
        /// Leaves every field at its empty-string default, so the details are filled in afterwards
        /// through the properties.
        /// </summary>
        public ProblemComposer()
        { 
        
        }
        /// <summary>
        /// Sets only name, address, city and phone. ZipCode, StateOrProvince and Country keep their
        /// empty defaults and must be assigned separately.
        /// </summary>
        public ProblemComposer(string nameandsurname, string address, string city, string phone)
        { 
            _NameAndSurname = nameandsurname;
            _Address = address;
            _City = city;
            _Phone = phone;
        }
    }
}
