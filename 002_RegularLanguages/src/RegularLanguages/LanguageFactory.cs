/*
 * Turns stored language data back into a live ILanguage by testing which data interface the object
 * implements and calling the matching constructor. Null passes through as null, so optional
 * languages stay absent.
 */
using System;

namespace RegularLanguages
{
    public static class LanguageFactory<T>
        where T : struct, IComparable<T>, IEquatable<T>
    {

        #region public methods

        public static ILanguage<T> GetLanguageInstance(ILanguageData<T> languageData)
        {
            if (languageData == null)
                return null;
            else if (languageData is ILanguageDFALStarData<T>)
                return new LanguageDFALStar<T>(languageData as ILanguageDFALStarData<T>);
            else if (languageData is ILanguageDFARPNIData<T>)
                return new LanguageDFARPNI<T>(languageData as ILanguageDFARPNIData<T>);
            else if (languageData is ILanguageDFAData<T>)
                return new LanguageDFA<T>(languageData as ILanguageDFAData<T>);
            else if (languageData is ILanguageRegexData<T>)
                return new LanguageRegex<T>(languageData as ILanguageRegexData<T>);
            else if (languageData is ILanguageSLTData<T>)
                return new LanguageSLT<T>(languageData as ILanguageSLTData<T>);
            else 
                throw new InvalidProgramException("LanguageFactory: Unrecognized ILanguageData interface.");
        }

        #endregion

    }

}
