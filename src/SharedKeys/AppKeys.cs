namespace SharedKeys
{
    internal static class AppKeys
    {
        // The public half of the licence key pair: licence files are verified against it. The
        // private half that signs licences is kept nowhere in this source.
        internal const string Primary = "<RSAKeyValue><Modulus>gn6tKGPOSHhJnRz3psMGfAcCRwg2vQmK421mbu6im7rd08y+bMsy1knGDfZZQFg5Mm9FmIUiaz0F+Li3t85wqzcBb2buGcnFtYUR9oFxkJkgYJQas3M/PwUE3UmtL6Ag1R7l6Bpyj1cxboEtZORfH4QidqkqKOvmkbR4BdT1wS08zDqj0CD8W9syyjS96PZRBxt/71OMMYCPJoMDTPJAKTT70+40W4ZPR1NZlmZt3s5rnEdcl2IWLEgzOlSVQb2R7aQyJC7pXw+881cRqnj+sKwiUbBfqfV8qMWFKvJVzU/BQICRzReFi6e5XaESSUOnYITz8SduSIMfKYlkehXkjw==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        // The two hotkey values written into HKey.xml at start.
        internal const string FirstValue = "F8";

        internal const string SecondValue = "F9";
    }
}
