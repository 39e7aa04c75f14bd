namespace IXVEVO.Diagnostic
{
    /// <summary>
    /// A telephone number to dial.
    /// </summary>
    public class PhoneNumber
    {
        private readonly string _number;

        public PhoneNumber(string number)
        {
            _number = number;
        }

        /// <summary>
        /// The dial string: the number as given, without surrounding blanks.
        /// </summary>
        public string FullNumber
        {
            get { return _number.Trim(); }
        }
    }
}
