namespace KeyData
{
    internal static class Values
    {
        // This machine's code, the one a user quotes to get a licence.
        internal static string Identifier
        {
            get
            {
                return Registration.RegistrationForm.GetHardwareCode();
            }
        }
    }
}
