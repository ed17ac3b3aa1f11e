/*
 * A restarting automaton made of accepting metainstructions, whose languages accept a word
 * outright, and reducing metainstructions, which are rewrite rules guarded by left and right
 * context languages. ReduceWordStep lists every single rewrite that applies to a word. WordToAll
 * walks all words reachable from a start word breadth-first and records which accepting
 * instructions accept each one; Decide accepts when any of those words is accepted.
 * WordToWordPaths lists every rewrite path from one word to another with a depth-first search. The
 * helper structs carry these results and render a path as text or into a RichTextBox with the
 * rewritten parts marked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace RegularLanguages
{

    /// <summary>
    /// One rewrite path found by WordToWordPaths; the word in each step is the word before that
    /// step is applied.
    /// </summary>
    public struct WordToWordPath<T>
        where T : struct, IComparable<T>, IEquatable<T>
    {

        public GenericString<T> fromWord;
        public GenericString<T> toWord;
        public ReductionStep<T>[] reductionPath;

        /// <summary>
        /// Writes each step's word followed by " -name-&gt; " and ends with toWord. For example,
        /// steps r1 on aab and r2 on ab ending in b give "aab -r1-&gt; ab -r2-&gt; b".
        /// </summary>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder(256);

            foreach (var rs in reductionPath)
            {
                string s = rs.word.ToString(); 
                sb.Append(s);
                sb.Append(" -");
                sb.Append(rs.reducingMetainstructionName);
                sb.Append("-> ");
            }
            sb.Append(toWord.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Substring treats symbol positions as string indices, so this relies on each symbol
        /// printing as one character. For example, word aab with subWordStart 1 and subWordLength 1
        /// prints as a[a]b.
        /// </summary>
        public string ToStringMarked()
        {
            var sb = new System.Text.StringBuilder(256);

            foreach (var rs in reductionPath)
            {
                string s = rs.word.ToString();
                sb.Append(s.Substring(0, rs.subWordStart));
                sb.Append("[");
                sb.Append(s.Substring(rs.subWordStart, rs.subWordLength));
                sb.Append("]");
                sb.Append(s.Substring(rs.subWordStart + rs.subWordLength));
                sb.Append(" -");
                sb.Append(rs.reducingMetainstructionName);
                sb.Append("-> ");
            }
            sb.Append(toWord.ToString());
            return sb.ToString();
        }
    
        /// <summary>
        /// Each step's word is appended with the part about to be replaced underlined. The part
        /// inserted by the previous step is then recoloured blue. Formatting is set on an empty
        /// selection so that the next AppendText picks it up.
        /// </summary>
        public void AppendToRichTextBox(System.Windows.Forms.RichTextBox richTextBox)
        {
            var fontNormal = richTextBox.Font;
            var fontUndeline = new System.Drawing.Font(fontNormal.FontFamily, fontNormal.Size, System.Drawing.FontStyle.Underline);

            int previousMarkedStart = 0;
            int previousMarkedLength = 0;

            foreach (var rs in reductionPath)
            {
                string s = rs.word.ToString();

                richTextBox.SelectionLength = 0;
                richTextBox.SelectionFont = fontNormal;
                richTextBox.SelectionColor = System.Drawing.Color.Black;
                richTextBox.AppendText(s.Substring(0, rs.subWordStart));
                
                richTextBox.SelectionLength = 0;
                richTextBox.SelectionFont = fontUndeline;
                richTextBox.SelectionColor = System.Drawing.Color.Black;
                richTextBox.AppendText(s.Substring(rs.subWordStart, rs.subWordLength));
                
                richTextBox.SelectionLength = 0;
                richTextBox.SelectionFont = fontNormal;
                richTextBox.SelectionColor = System.Drawing.Color.Black;
                richTextBox.AppendText(s.Substring(rs.subWordStart + rs.subWordLength));

                // The current word is the previous step's reducedWord, so the previous
                // reducedSubWordStart is an offset into it. Text.Length minus s.Length is where
                // that word begins in the box. For example, if xaby became xcy with the insert at
                // 1, the c of the appended xcy turns blue. An empty ToWord has nothing to colour.
                if(previousMarkedLength > 0)
                {
                    richTextBox.SelectionStart = richTextBox.Text.Length - s.Length + previousMarkedStart;
                    richTextBox.SelectionLength = previousMarkedLength;
                    richTextBox.SelectionColor = System.Drawing.Color.Blue;
                }

                // Moves the caret back to the end and resets the style so the arrow text stays
                // plain.
                richTextBox.SelectionStart = richTextBox.Text.Length;
                richTextBox.SelectionLength = 0;
                richTextBox.SelectionFont = fontNormal;
                richTextBox.SelectionColor = System.Drawing.Color.Black;
                
                previousMarkedStart = rs.reducedSubWordStart;
                previousMarkedLength = rs.reducedSubWordLength;

                richTextBox.AppendText(" -");
                richTextBox.AppendText(rs.reducingMetainstructionName);
                richTextBox.AppendText("-> ");
            }
            
            // The final word also gets the last step's inserted part coloured blue.
            string ws = toWord.ToString();
            richTextBox.AppendText(ws);
            
            if (previousMarkedLength > 0)
            {
                richTextBox.SelectionStart = richTextBox.Text.Length - ws.Length + previousMarkedStart;
                richTextBox.SelectionLength = previousMarkedLength;
                richTextBox.SelectionColor = System.Drawing.Color.Blue;
            }

            richTextBox.SelectionStart = richTextBox.Text.Length;
            richTextBox.SelectionLength = 0;
            richTextBox.SelectionFont = fontNormal;
            richTextBox.SelectionColor = System.Drawing.Color.Black;
            richTextBox.AppendText("\r\n");
        }
    
    }

    /// <summary>
    /// A word reached by WordToAll, together with the names of the accepting instructions that
    /// accept it. It sorts by word alone.
    /// </summary>
    public struct WordAcceptNames<T> : IComparable<WordAcceptNames<T>>
        where T : struct, IComparable<T>, IEquatable<T>
    {

        public GenericString<T> word;
        public string[] acceptingNames;
        public bool accept;

        public WordAcceptNames(GenericString<T> word, string[] acceptingNames)
        {
            this.word = word;
            this.acceptingNames = acceptingNames;
            // accept is true exactly when at least one name is present; a null names array throws
            // here.
            this.accept = acceptingNames.Length > 0;
        }

        public int CompareTo(WordAcceptNames<T> wordAcceptNames)
        {
            return word.CompareTo(wordAcceptNames.word);
        }
  
    }

    public sealed class RestartingAutomaton<T> : IRestartingAutomatonData<T>
        where T : struct, IComparable<T>, IEquatable<T>
    {

        #region class fields

        private Alphabet<T> alphabet;
        private List<AcceptingMetainstruction<T>> acceptingMetainstructionList;
        private List<ReducingMetainstruction<T>> reducingMetainstructionList;

        /// <summary>
        /// Scratch state for one WordToWordPaths call, shared by the recursive ReduceWordPath
        /// calls. One instance must not run two such searches at once.
        /// </summary>
        private List<WordToWordPath<T>> wordToWordPathBuffer;
        private GenericString<T> tempFromWord;
        private GenericString<T> tempToWord;
        /// <summary>
        /// Used as a stack holding exactly the steps from tempFromWord to the word currently being
        /// explored.
        /// </summary>
        private List<ReductionStep<T>> reductionStepBuffer;

        #endregion

        #region constructors

        public RestartingAutomaton(Alphabet<T> alphabet)
        {
            this.alphabet = alphabet;
            this.acceptingMetainstructionList = new List<AcceptingMetainstruction<T>>(16);
            this.reducingMetainstructionList = new List<ReducingMetainstruction<T>>(16);
        }

        public RestartingAutomaton(IRestartingAutomatonData<T> restartingAutomatonData)
        {
            this.alphabet = new Alphabet<T>(restartingAutomatonData);
            IAcceptingMetainstructionData<T>[] acmds = restartingAutomatonData.GetAcceptingMetainstructionsData();
            IReducingMetainstructionData<T>[] rmds = restartingAutomatonData.GetReducingMetainstructionsData();
            this.acceptingMetainstructionList = new List<AcceptingMetainstruction<T>>(acmds.Length);
            this.reducingMetainstructionList = new List<ReducingMetainstruction<T>>(rmds.Length);
            foreach(IAcceptingMetainstructionData<T> acmd in acmds)
                acceptingMetainstructionList.Add(new AcceptingMetainstruction<T>(acmd));
            foreach (IReducingMetainstructionData<T> rmd in rmds)
                reducingMetainstructionList.Add(new ReducingMetainstruction<T>(rmd));
            // Each instruction has already checked its own parts against its own alphabet; this
            // then checks each instruction's alphabet against the automaton's.
            CheckConsistency();
        }

        #endregion

        #region public methods

        public T[] GetAlphabetData()
        {
            return alphabet.GetAlphabetData();
        }

        /// <summary>
        /// Returns the instruction objects themselves, since they implement the data interface, not
        /// copies.
        /// </summary>
        public IAcceptingMetainstructionData<T>[] GetAcceptingMetainstructionsData()
        {
            List<IAcceptingMetainstructionData<T>> amdl = new List<IAcceptingMetainstructionData<T>>(acceptingMetainstructionList.Count);
            foreach (AcceptingMetainstruction<T> acm in acceptingMetainstructionList)
                amdl.Add(acm);
            return amdl.ToArray();
        }

        public IReducingMetainstructionData<T>[] GetReducingMetainstructionsData()
        {
            List<IReducingMetainstructionData<T>> rmdl = new List<IReducingMetainstructionData<T>>(reducingMetainstructionList.Count);
            foreach (ReducingMetainstruction<T> rm in reducingMetainstructionList)
                rmdl.Add(rm);
            return rmdl.ToArray();
        }

        #endregion

        #region properties

        public Alphabet<T> Alphabet { get { return alphabet; } }

        /// <summary>
        /// The wrapper views the live list, so it shows later Add calls but cannot be used to
        /// change the list.
        /// </summary>
        public ReadOnlyCollection<AcceptingMetainstruction<T>> AcceptingMetainstructions
        {
            get { return new ReadOnlyCollection<AcceptingMetainstruction<T>>(acceptingMetainstructionList); } 
        }

        public ReadOnlyCollection<ReducingMetainstruction<T>> ReducingMetainstructions
        {
            get { return new ReadOnlyCollection<ReducingMetainstruction<T>>(reducingMetainstructionList); }
        }

        public void AddAcceptingMetainstruction(AcceptingMetainstruction<T> acceptingMetainstruction)
        {
            alphabet.CheckAlphabet(acceptingMetainstruction.Alphabet);
            acceptingMetainstructionList.Add(acceptingMetainstruction);
        }

        public void AddReducingMetainstruction(ReducingMetainstruction<T> reducingMetainstruction)
        {
            alphabet.CheckAlphabet(reducingMetainstruction.Alphabet);
            reducingMetainstructionList.Add(reducingMetainstruction);
        }

        #endregion

        #region Decide functions

        /// <summary>
        /// The buffers are replaced on each call, so the returned list belongs to the caller. Every
        /// distinct path is listed, and a word reached along two paths is expanded once per path.
        /// If fromWord equals toWord, one path with no steps is returned. On cancellation, the
        /// paths found so far are returned.
        /// </summary>
        public List<WordToWordPath<T>> WordToWordPaths(GenericString<T> fromWord, GenericString<T> toWord, BackgroundWorker backgroundWorker)
        {
            wordToWordPathBuffer = new List<WordToWordPath<T>>(32);
            reductionStepBuffer = new List<ReductionStep<T>>(32);
            tempFromWord = fromWord;
            tempToWord = toWord;
            ReduceWordPath(fromWord, backgroundWorker);
            return wordToWordPathBuffer;
        }

        public List<WordAcceptNames<T>> WordToAll(GenericString<T> fromWord, BackgroundWorker backgroundWorker)
        {
            List<WordAcceptNames<T>> wordAcceptNamesList = new List<WordAcceptNames<T>>(32);
            // Used as a set of words already queued; the bool value is never read.
            SortedDictionary<GenericString<T>, bool> sd = new SortedDictionary<GenericString<T>, bool>();
            string[] names = DecideStepNames(fromWord);
            wordAcceptNamesList.Add(new WordAcceptNames<T>(fromWord, names));
            sd[fromWord] = true;
            // The list doubles as the breadth-first queue: i walks it while newly found words are
            // appended, so the loop ends once no unseen word is produced. On cancellation, the
            // words found so far are still sorted and returned.
            for (int i = 0; i < wordAcceptNamesList.Count; i++)
            {
                if (backgroundWorker != null && backgroundWorker.CancellationPending)
                    break;
                GenericString<T> genericString = wordAcceptNamesList[i].word;
                List<ReductionStep<T>> reductionSteps = ReduceWordStep(genericString);
                foreach (var rs in reductionSteps)
                {
                    GenericString<T> rw =rs.reducedWord;
                    // Each reachable word is listed once, even when several rewrites lead to it.
                    if (!sd.ContainsKey(rw))
                    {
                        string[] ns = DecideStepNames(rw);
                        wordAcceptNamesList.Add(new WordAcceptNames<T>(rw, ns));
                        sd[rw] = true;
                    }
                }
            }
            // Sorting by word reorders the results, so the start word need not stay first.
            wordAcceptNamesList.Sort();
            return wordAcceptNamesList;
        }

        /// <summary>
        /// Stops at the first accepting instruction whose language accepts the word, trying them in
        /// list order.
        /// </summary>
        public bool DecideStep(GenericString<T> word)
        {
            foreach (AcceptingMetainstruction<T> am in acceptingMetainstructionList) 
                if (am.AcceptingLanguage.Decide(word))
                    return true;
            return false;
        }
        
        public string[] DecideStepNames(GenericString<T> word)
        {
            // Collects names in list order; instructions that share a name give repeated entries.
            List<string> ans = new List<string>(acceptingMetainstructionList.Count);
            foreach (AcceptingMetainstruction<T> am in acceptingMetainstructionList) 
                if (am.AcceptingLanguage.Decide(word))
                    ans.Add(am.Name);
            return ans.ToArray();
        }

        /// <summary>
        /// Explores every word reachable from word with no way to cancel, then accepts if any of
        /// them is accepted. For example, if a rule rewrites ab to the empty word and only the
        /// empty word is accepted, then aabb is accepted through aabb, ab and the empty word.
        /// </summary>
        public bool Decide(GenericString<T> word)
        {
            List<WordAcceptNames<T>> wordAcceptNamesList = WordToAll(word, null);
            foreach (var wan in wordAcceptNamesList) if (wan.accept) return true;
            return false;
        }

        #endregion

        #region private methods

        private void CheckConsistency()
        {
            foreach (var am in acceptingMetainstructionList)
                alphabet.CheckAlphabet(am.Alphabet);
            foreach (var rm in reducingMetainstructionList)
                alphabet.CheckAlphabet(rm.Alphabet);
        }

        /// <summary>
        /// For each rule in list order and each position where its FromWord occurs, the word is
        /// split into a left part and a right part. A rewrite is kept only if both context
        /// languages accept their parts. For example, aabb with rule ab to empty and permissive
        /// contexts matches only at i=1: left a, right b, result ab.
        /// </summary>
        private List<ReductionStep<T>> ReduceWordStep(GenericString<T> word)
        {
            List<ReductionStep<T>> reductionStepsBuffer = new List<ReductionStep<T>>(32); ;
            int wordLength = word.Length;
            for (int ri = 0; ri < reducingMetainstructionList.Count; ri++)
            {
                ReducingMetainstruction<T> rm = reducingMetainstructionList[ri];                
                GenericString<T> rmFrom = rm.FromWord;                
                GenericString<T> rmTo = rm.ToWord;                
                int fromLength = rmFrom.Length;
                int toLength = rmTo.Length;
                // The bound wordLength - fromLength + 1 covers every start where FromWord fits; a
                // FromWord longer than the word gives no iterations. Overlapping occurrences each
                // yield their own step.
                for (int i = 0; i < wordLength - fromLength + 1; i++)
                {                    
                    if (word.EqualsFrom(rmFrom, i))
                    {
                        GenericString<T> ls = word.SubString(0, i);
                        GenericString<T> rs = word.SubString(i + fromLength, wordLength - i - fromLength);
                        if (rm.LeftLanguage.Decide(ls) && rm.RightLanguage.Decide(rs))
                        {
                            GenericString<T> rw = ls + rmTo + rs;
                            ReductionStep<T> rs1 = new ReductionStep<T>();
                            rs1.word = word;
                            rs1.reducedWord = rw;
                            rs1.subWordStart = i;
                            rs1.subWordLength = fromLength;
                            // The inserted ToWord starts at ls.Length, which equals i, in the
                            // reduced word; AppendToRichTextBox colours that range.
                            rs1.reducedSubWordStart = ls.Length;
                            rs1.reducedSubWordLength = rmTo.Length;
                            rs1.reducingMetainstructionIndex = ri;
                            rs1.reducingMetainstructionName = rm.Name;
                            reductionStepsBuffer.Add(rs1);
                        }
                    }
                }
            }
            return reductionStepsBuffer;
        }

        /// <summary>
        /// Each call first checks for cancellation, so a cancelled search unwinds without exploring
        /// further.
        /// </summary>
        private void ReduceWordPath(GenericString<T> word, BackgroundWorker backgroundWorker)
        {
            if (backgroundWorker != null && backgroundWorker.CancellationPending)
                return;
            // Reaching the target records the path and does not explore past it.
            if (word.Equals(tempToWord))
            {
                WordToWordPath<T> wordToWordPath = new WordToWordPath<T>();
                wordToWordPath.fromWord = tempFromWord;
                wordToWordPath.toWord = tempToWord;
                // ToArray snapshots the stack, because the buffer keeps changing as the search
                // backtracks.
                wordToWordPath.reductionPath = reductionStepBuffer.ToArray();
                wordToWordPathBuffer.Add(wordToWordPath);
            }
            else
            {
                List<ReductionStep<T>> reductionSteps = ReduceWordStep(word);
                foreach (var rs in reductionSteps)
                {
                    // Push, recurse, pop keeps reductionStepBuffer equal to the path to the word
                    // being explored.
                    reductionStepBuffer.Add(rs);
                    ReduceWordPath(rs.reducedWord, backgroundWorker);
                    reductionStepBuffer.RemoveAt(reductionStepBuffer.Count - 1);
                }
            }
        }

        #endregion

    }


}
