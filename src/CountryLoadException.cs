/*
 * Marks a failed country load with the CountryLoad category and records how many countries had
 * been loaded, zero when not given; it sets its own hiding Message as well as the base one.
 */
namespace App2
{
    internal sealed class CountryLoadException : TypedException
    {
        internal CountryLoadException(string message)
            : base(message, RegistrationState.CountryLoad)
        {
            Message = message;
            NumLoadedCountries = 0;
        }

        internal CountryLoadException(string message, int numLoadedCountries)
            : base(message, RegistrationState.CountryLoad)
        {
            Message = message;
            NumLoadedCountries = numLoadedCountries;
        }

        internal new string Message { get; set; }

        internal int NumLoadedCountries { get; set; }
    }
}
