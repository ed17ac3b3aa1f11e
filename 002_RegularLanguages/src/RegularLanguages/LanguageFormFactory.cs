using System;
using System.Windows.Forms;

namespace RegularLanguages
{
    /// <summary>
    /// Gives the dialog that edits a saved language, filled with it. LStar and RPNI are tested
    /// before plain DFA, as in LanguageFactory, because they also carry DFA data.
    /// </summary>
    public static class LanguageFormFactory
    {
        public static Form GetLanguageFormInstance(ILanguageData<char> languageData)
        {
            if (languageData is ILanguageDFALStarData<char>)
                return new LStarForm(new LStar<char>(languageData as ILanguageDFALStarData<char>));
            else if (languageData is ILanguageDFARPNIData<char>)
                return new RPNIForm(new RPNI<char>(languageData as ILanguageDFARPNIData<char>));
            else if (languageData is ILanguageDFAData<char>)
                return new DFAModelerForm(new DFA<char>(languageData as ILanguageDFAData<char>));
            else if (languageData is ILanguageRegexData<char>)
                return new RegexForm(new LanguageRegex<char>(languageData as ILanguageRegexData<char>));
            else if (languageData is ILanguageSLTData<char>)
                return new SLTForm(new SLT<char>(languageData as ILanguageSLTData<char>));
            else
                throw new InvalidProgramException("LanguageFormFactory: Unrecognized ILanguageData interface.");
        }
    }
}
