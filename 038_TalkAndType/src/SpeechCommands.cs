/*
 * Classifies a recognised phrase as a tool command, a highlight command, a text-deletion phrase or
 * a spoken punctuation mark, and returns a button tag or a punctuation string through out
 * parameters. IsCommandOrHighlight first checks the phrase's first word against a fixed verb list,
 * then maps the rest of the phrase to a tag; if that fails, it matches the whole phrase against
 * the highlight phrases. IsPunctuationCommand picks an English or a French table from the language
 * string. It returns the symbol with spacing and capitalisation flags, and any exception is logged
 * and reported as false. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Diagnostics;

namespace TalkAndType
{
    public static class SpeechCommands
    {
        /// <summary>
        /// Returns true with a toolbar tag in keyword when the phrase is a verb plus a tool name or
        /// a highlight phrase, otherwise false with keyword empty. Example: "open translator"
        /// passes the verb check, RemoveFirstWord gives "translator", and keyword becomes
        /// "Translator". The tag ignores the verb, so "close translator" yields the same
        /// "Translator". A null value throws NullReferenceException in the first-word check.
        /// </summary>
        public static bool IsCommandOrHighlight(string value, out string keyword)
        {
            // The && short-circuits, so IsRWCommand is skipped when the first word is not a known
            // verb. Keyword is then assigned by IsHighlightCommand, which sets it on every path.
            if (value.FirstWordIsRWCommand() && IsRWCommand(value, out keyword)) return true;
            // This is also reached when the verb matched but the rest did not. In "highlight
            // yellow" the verb is "highlight", but "yellow" is not in the tool table, so the
            // phrase falls through to here and matches whole as "Highlight Yellow".
            if (IsHighlightCommand(value, out keyword)) return true;
            return false;
        }

        /// <summary>
        /// The first word is everything before the first space, or the whole string when there is
        /// no space. A leading space makes it empty, so " open help" fails.
        /// </summary>
        private static bool FirstWordIsRWCommand(this string value)
        {
            int spaceIndex = value.IndexOf(" ");
            // Example: "Open Translator" gives "open"; "Stop" with no space gives "stop".
            string firstWord = (spaceIndex < 0 ? value : value.Substring(0, spaceIndex)).ToLower();
            switch (firstWord)
            {
                case "start":
                case "close":
                case "click":
                case "erase":
                case "stop":
                case "open":
                case "toggle":
                case "highlight":
                case "collect":
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Matches exactly, ignoring case, after trimming outer whitespace; any extra word, as in
        /// "delete this text", returns false.
        /// </summary>
        public static bool IsTextCommand(this string value)
        {
            string vLower = value.Trim().ToLower();
            if (vLower == "delete this" 
                || vLower == "delete text" 
                || vLower == "delete words" 
                || vLower == "remove text" 
                || vLower == "remove words") return true;
            return false;
        }

        /// <summary>
        /// Looks up the phrase minus its first word, because the verb has already been checked by
        /// FirstWordIsRWCommand. Several spoken synonyms map to one tag: "spell check", "spelling"
        /// and "check it" all give "Spell". A double space after the verb leaves a leading space on
        /// the remainder, and then nothing matches.
        /// </summary>
        private static bool IsRWCommand(string value, out string buttonTag)
        {
            switch (value.RemoveFirstWord())
            {
                case "spelling":
                case "check it":
                case "spell check":
                    buttonTag = "Spell";
                    break;
                case "prediction":
                    buttonTag = "Prediction";
                    break;
                case "dictionary":
                    buttonTag = "Dictionary";
                    break;
                case "pop-up dictionary":
                case "pop up dictionary":
                    buttonTag = "pop-up dictionary";
                    break;
                case "image dictionary":
                case "picture dictionary":
                    buttonTag = "ImageDictionary";
                    break;
                case "scan text":
                    buttonTag = "Scan";
                    break;
                case "audio maker":
                case "speech maker":
                    buttonTag = "AudioMaker";
                    break;
                case "dictation":
                    buttonTag = "TalkAndTypeDictation";
                    break;
                case "speech input":
                case "talk and type":
                case "speech":
                    buttonTag = "TalkAndType";
                    break;
                case "translator":
                    buttonTag = "Translator";
                    break;
                case "help":
                    buttonTag = "Help";
                    break;
                case "screenshot reader":
                case "screen reader":
                    buttonTag = "Screenshot Reader";
                    break;
                case "vocabulary":
                case "study skills":
                case "vocabulary tool":
                case "study skills vocabulary tool":
                    buttonTag = "VocabList";
                    break;
                case "pdf reader":
                case "pdf aloud":
                    buttonTag = "PDFAloud";
                    break;
                case "screen masking":
                    buttonTag = "Screen Masking";
                    break;
                case "voice note":
                    buttonTag = "Voice Note";
                    break;
                // An unknown tool gets an empty tag because an out parameter must be set on every
                // return path.
                default:
                    buttonTag = "";
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Matches the whole trimmed, lowercased phrase and accepts both the colour-first and the
        /// "highlight"-first order for each of the four colours.
        /// </summary>
        private static bool IsHighlightCommand(string value, out string buttonTag)
        {
            switch (value.ToLower().Trim())
            {
                case "highlight yellow":
                case "yellow highlighter":
                    buttonTag = "Highlight Yellow";
                    break;
                case "blue highlighter":
                case "highlight blue":
                    buttonTag = "Highlight Blue";
                    break;
                case "highlight green":
                case "green highlighter":
                    buttonTag = "Highlight Green";
                    break;
                case "pink highlighter":
                case "highlight pink":
                    buttonTag = "Highlight Pink";
                    break;
                case "erase highlights":
                    buttonTag = "Erase Highlights";
                    break;
                case "collect highlights":
                    buttonTag = "Collect Highlights";
                    break;
                default:
                    buttonTag = "";
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Skips past the first space. IndexOf returns -1 when there is no space, so i becomes 0
        /// and the whole string is kept. TrimEnd with an empty char array trims trailing
        /// whitespace. Example: "Start Spell Check " gives i = 6, then "Spell Check ", which is
        /// trimmed and lowercased to "spell check".
        /// </summary>
        private static string RemoveFirstWord(this string value)
        {
            int i = value.IndexOf(" ") + 1;
            return value.Substring(i).TrimEnd(new char[] { }).ToLower();
        }

        /// <summary>
        /// Every out value is reset first, so each holds false or empty if the language-specific
        /// lookup throws. The French table is chosen when the lowercased language contains "fr-",
        /// as in "fr-FR" or "fr-CA"; anything else, including "fr" without a hyphen, uses English.
        /// A null value or language throws inside the try and ends as a logged false.
        /// </summary>
        internal static bool IsPunctuationCommand(string value, string language, out bool removeSpace, out string punctuation, out bool capitaliseNextWord, out bool noFollowingSpace)
        {
            bool ret = false;
            removeSpace = false;
            capitaliseNextWord = false;
            noFollowingSpace = false;
            punctuation = "";
            try
            {
                // ToLower makes the check case-insensitive, so "FR-CA" also selects French.
                if (language.ToLower().Contains("fr-"))
                {
                    ret = IsPunctuationCommandFrench(value, out removeSpace, out punctuation, out capitaliseNextWord, out noFollowingSpace);
                }
                else
                {
                    ret = IsPunctuationCommandEnglish(value, out removeSpace, out punctuation, out capitaliseNextWord, out noFollowingSpace);
                }
            }
            catch (Exception ex)
            {
                // Logs on the WPF UI thread through a synchronous Dispatcher.Invoke, so the caller
                // waits for the write. With no Application the error is dropped silently, and ret
                // stays false in both cases because the helper never returned.
                if (Application.Current != null) Application.Current.Dispatcher.Invoke(() => { Trace.WriteLine("Error in method " + ex.ToString(), "Talk And Type"); });
            }
            return ret;
        }

        /// <summary>
        /// Maps a spoken English name or a literal symbol to its punctuation. removeSpace is set
        /// for comma, semicolon, colon, the full-stop group, ! and ?, and for closing quotes and
        /// brackets. noFollowingSpace is set for opening quotes and brackets. capitaliseNextWord is
        /// set only for the full-stop group, ! and ?. Every other symbol leaves all three flags
        /// false.
        /// </summary>
        private static bool IsPunctuationCommandEnglish(string value, out bool removeSpace, out string punctuation, out bool capitaliseNextWord, out bool noFollowingSpace)
        {
            removeSpace = false;
            capitaliseNextWord = false;
            noFollowingSpace = false;
            // Matches the trimmed, lowercased phrase exactly, so a phrase with extra words, such
            // as "comma please", is not punctuation.
            switch (value.Trim().ToLower())
            {
                case "comma":
                case "comma sign":
                case "comma symbol":
                case ",":
                    punctuation = ",";
                    removeSpace = true;
                    break;
                case "semicolon":
                case "semicolon sign":
                case "semicolon symbol":
                    punctuation = ";";
                    removeSpace = true;
                    break;
                case "full stop":
                case "period":
                case "period sign":
                case "period symbol":
                case "decimal point":
                case ".":
                    punctuation = ".";
                    removeSpace = true;
                    capitaliseNextWord = true;
                    break;
                case "colon":
                case "colon sign":
                case "colon symbol":
                    punctuation = ":";
                    removeSpace = true;
                    break;
                case "exclamation mark":
                case "exclamation point":
                case "!":
                    punctuation = "!";
                    removeSpace = true;
                    capitaliseNextWord = true;
                    break;
                case "question mark":
                case "?":
                    punctuation = "?";
                    removeSpace = true;
                    capitaliseNextWord = true;
                    break;
                // The bare "double quote" and "inverted commas" count as opening quotes; only the
                // explicit close forms below set removeSpace.
                case "double quote":
                case "open double quote":
                case "open speech marks":
                case "inverted commas":
                case "open inverted commas":
                    punctuation = "\"";
                    noFollowingSpace = true;
                    break;
                case "close inverted commas":
                case "close double quote":
                case "close speech marks":
                    removeSpace = true;
                    punctuation = "\"";
                    break;
                // Every apostrophe variant, opening or closing, yields the same character with no
                // spacing flags.
                case "apostrophe":
                case "single quote":
                case "close apostrophe":
                case "apostrophe symbol":
                case "open single quote":
                case "open apostrophe":
                case "close single quote":
                    punctuation = "\'"; // apostrophe
                    break;
                case "greater than sign":
                case "close angle bracket":
                    punctuation = ">";
                    break;
                case "less than sign":
                case "open angle bracket":
                    punctuation = "<";
                    break;
                case "forward slash":
                    punctuation = "/";
                    break;
                case "backslash":
                    punctuation = "\\";
                    break;
                case "tilde":
                case "tilde symbol":
                    punctuation = "~";
                    break;
                case "at symbol":
                case "at sign":
                    punctuation = "@";
                    break;
                // "number sign" gives #, while "pound sign" gives the sterling £.
                case "number sign":
                case "number symbol":
                    punctuation = "#";
                    break;
                case "pound sign":
                case "pound symbol":
                    punctuation = "£";
                    break;
                case "dollar sign":
                case "dollar symbol":
                    punctuation = "$";
                    break;
                case "percent sign":
                case "percent symbol":
                    punctuation = "%";
                    break;
                case "caret sign":
                case "caret symbol":
                    punctuation = "^";
                    break;
                case "open bracket":
                case "open parenthesis":
                    punctuation = "(";
                    noFollowingSpace = true;
                    break;
                case "close bracket":
                case "close parenthesis":
                    punctuation = ")";
                    removeSpace = true;
                    break;
                case "underscore":
                    punctuation = "_";
                    break;
                case "minus sign":
                case "minus symbol":
                case "dash sign":
                case "hyphen":
                case "dash symbol":
                    punctuation = "-";
                    break;
                case "equal sign":
                    punctuation = "=";
                    break;
                case "open brace":
                case "open curly bracket":
                case "open curly brackets":
                    punctuation = "{";
                    noFollowingSpace = true;
                    break;
                case "close brace":
                case "close curly brackets":
                case "close curly bracket":
                    punctuation = "}";
                    removeSpace = true;
                    break;
                case "open square bracket":
                    punctuation = "[";
                    noFollowingSpace = true;
                    break;
                case "close square bracket":
                    punctuation = "]";
                    removeSpace = true;
                    break;
                case "vertical bar":
                    punctuation = "|";
                    break;
                // Emoticons return multi-character strings as a single punctuation value.
                case "smiley face":
                    punctuation = ":-)";
                    break;
                case "frowny face":
                    punctuation = ":-(";
                    break;
                case "winky face":
                    punctuation = ";-)";
                    break;

                // An unmatched phrase sets punctuation to empty and returns false, with all flags
                // still false.
                default:
                    punctuation = "";
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Has the same output shape and flag choices as the English table, but with French
        /// phrases. Several keys contain the typographic apostrophe ’, so a phrase spelt with a
        /// straight ', such as "point d'exclamation", does not match.
        /// </summary>
        private static bool IsPunctuationCommandFrench(string value, out bool removeSpace, out string punctuation, out bool capitaliseNextWord, out bool noFollowingSpace)
        {
            removeSpace = false;
            capitaliseNextWord = false;
            noFollowingSpace = false;
            switch (value.Trim().ToLower())
            {
                case "virgule":
                case ",":
                    punctuation = ",";
                    removeSpace = true;
                    break;
                case "point-virgule":
                case "point virgule":
                    punctuation = ";";
                    removeSpace = true;
                    break;
                // "point décimal" shares the full-stop flags, so it also sets capitaliseNextWord,
                // as "decimal point" does in English.
                case "point décimal":
                case "point":
                case ".":
                    punctuation = ".";
                    removeSpace = true;
                    capitaliseNextWord = true;
                    break;
                // The hyphenated, spaced and digit forms are all accepted for the colon.
                case "deux-points":
                case "deux points":
                case "2 points":
                    punctuation = ":";
                    removeSpace = true;
                    break;
                case "point d’exclamation":
                case "!":
                    punctuation = "!";
                    removeSpace = true;
                    capitaliseNextWord = true;
                    break;
                case "point d’interrogation":
                case "?":
                    punctuation = "?";
                    removeSpace = true;
                    capitaliseNextWord = true;
                    break;
                // As in English, the bare "guillemets doubles" counts as an opening quote.
                case "ouvrir les guillemets":
                case "guillemets doubles":
                case "ouvrir les guillemets doubles":
                    punctuation = "\"";
                    noFollowingSpace = true;
                    break;
                case "fermer les guillemets":
                case "fermer les guillemets doubles":
                    removeSpace = true;
                    punctuation = "\"";
                    break;
                case "apostrophe":
                    punctuation = "\'";
                    break;
                case "signe supérieur":
                    punctuation = ">";
                    break;
                case "signe inférieur":
                    punctuation = "<";
                    break;
                case "barre oblique":
                    punctuation = "/";
                    break;
                case "barre oblique inverse":
                    punctuation = "\\";
                    break;
                case "tilde":
                    punctuation = "~";
                    break;
                case "arobase":
                    punctuation = "@";
                    break;
                case "signe dièse":
                    punctuation = "#";
                    break;
                // "livre sterling" gives £, as "pound sign" does in English.
                case "livre sterling":
                    punctuation = "£";
                    break;
                case "symbole dollar":
                    punctuation = "$";
                    break;
                case "symbole pour cent":
                    punctuation = "%";
                    break;
                case "accent circonflexe":
                    punctuation = "^";
                    break;
                case "parenthèse ouvrante":
                    punctuation = "(";
                    noFollowingSpace = true;
                    break;
                case "parenthèse fermante":
                    punctuation = ")";
                    removeSpace = true;
                    break;
                case "trait de soulignement":
                    punctuation = "_";
                    break;
                case "trait d’union":
                case "tiret":
                case "signe moins":
                    punctuation = "-";
                    break;
                case "signe égal":
                    punctuation = "=";
                    break;
                case "accolade ouvrante":
                    punctuation = "{";
                    noFollowingSpace = true;
                    break;
                case "accolade fermante":
                    punctuation = "}";
                    removeSpace = true;
                    break;
                case "crochet ouvrant":
                    punctuation = "[";
                    noFollowingSpace = true;
                    break;
                case "crochet fermant":
                    punctuation = "]";
                    removeSpace = true;
                    break;
                case "barre verticale":
                    punctuation = "|";
                    break;
                case "visage souriant":
                    punctuation = ":-)";
                    break;
                case "visage triste":
                    punctuation = ":-(";
                    break;
                case "clin d’œil":
                    punctuation = ";-)";
                    break;

                default:
                    punctuation = "";
                    return false;
            }
            return true;
        }
    }
}
