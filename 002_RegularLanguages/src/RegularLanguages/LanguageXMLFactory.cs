/*
 * Maps a language-data object to its XML wrapper by testing which data interface it implements. It
 * returns null for null input and throws InvalidProgramException when no listed interface matches.
 */
using System;

namespace RegularLanguages
{
    public static class LanguageXMLFactory<T> where T : struct, IComparable<T>, IEquatable<T>
    {
        /// <summary>
        /// Retrieves ILanguageXML instance for given ILanguageData instance.
        /// </summary>
        /// <returns>
        /// ILanguageXML instance representing the language specified by data.
        /// </returns>
        public static ILanguageXML<T> GetLanguageXMLInstance(ILanguageData<T> languageData)
        {
            // The checks run in this fixed order and the first match wins. For an object that
            // implements several of these interfaces, moving a check changes which wrapper is
            // built.
            if (languageData == null)
                return null;
            else if (languageData is ILanguageDFALStarData<T>)
                return new LanguageDFALStarXML<T>(languageData as ILanguageDFALStarData<T>);
            else if (languageData is ILanguageDFARPNIData<T>)
                return new LanguageDFARPNIXML<T>(languageData as ILanguageDFARPNIData<T>);
            else if (languageData is ILanguageDFAData<T>)
                return new LanguageDFAXML<T>(languageData as ILanguageDFAData<T>);
            else if (languageData is ILanguageRegexData<T>)
                return new LanguageRegexXML<T>(languageData as ILanguageRegexData<T>);
            else if (languageData is ILanguageSLTData<T>)
                return new LanguageSLTXML<T>(languageData as ILanguageSLTData<T>);
            else
                throw new InvalidProgramException("LanguageXMLFactory: Unrecognized ILanguageData interface.");
        }
    }
}
