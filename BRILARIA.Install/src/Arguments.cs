/*
 * Turns a command line into a map from known option names to the token that follows each of them.
 * The constructor joins the args with a delimiter. Split cuts the result back into lowercased
 * tokens, ignoring delimiters that fall between double quotes. GetArguments then looks up each
 * expected name in that token list. Parameters exposes the map filled during construction.
 */
using System;
using System.Collections.Generic;

namespace BRILARIA.Install
{
    internal class Arguments
    {

        public Arguments(string[] args, List<string> possibleParameters)
            : this(args, possibleParameters, "\n")
        {
        }

        /// <summary>
        /// Keyed by the names exactly as given in possibleParameters, and filled only by
        /// GetArguments.
        /// </summary>
        Dictionary<string, string> _Params = new Dictionary<string, string>(4);

        /// <summary>
        /// The args are joined and re-split on the delimiter, a line break by default, so a value
        /// containing a space stays one token. Double quotes inside the args stay in the token.
        /// </summary>
        public Arguments(string[] args, List<string> possibleParameters, string delimiter)
        {
            string workString = string.Empty;
            List<string> expressionList;

            workString = string.Join(delimiter, args);
            expressionList = Split(workString, delimiter, "\"", true);
            GetArguments(possibleParameters, expressionList);
        }

        public Dictionary<string, string> Parameters
        {
            get
            {
                return _Params;
            }
        }

        public void GetArguments(List<string> possibleArguments, List<string> expressionList)
        {
            int paramPos;
            foreach (string param in possibleArguments)
            {
                paramPos = -1;
                // Split lowercased every token, so the name is lowercased to match. IndexOf finds
                // only the first occurrence.
                paramPos = expressionList.IndexOf(param.ToLower());
                // A name that is the last token has no value and is skipped. The ContainsKey check
                // stops a name listed twice from making Add throw.
                if (paramPos > -1 && paramPos < expressionList.Count - 1 && !_Params.ContainsKey(param))
                {
                    _Params.Add(param, expressionList[paramPos + 1]);
                }
            }
        }

        public List<string> Split(string expression, string delimiter, string qualifier, bool ignoreCase)
        {
            bool inQualifier = false;
            int offset = 0;
            List<string> expressionList = new List<string>();
            int index = 0;
            for (int x = 0; x < expression.Length - 1; x++)
            {
                if (!(qualifier == null) & string.Compare(expression.Substring(x, qualifier.Length), qualifier, ignoreCase) == 0)
                {
                    // Each quote flips the state, and the quote itself stays in the token.
                    inQualifier = !inQualifier;
                }
                else if (!(delimiter == null) & !inQualifier &
                    string.Compare(expression.Substring(x, delimiter.Length), delimiter, ignoreCase) == 0)
                {
                    expressionList.Add(expression.Substring(offset, x - offset).ToLower());
                    index++;
                    // Skips one character, so the next token starts right after a one-character
                    // delimiter.
                    offset = x + 1;
                }
            }
            // On an empty expression offset equals the length, so the list comes back empty.
            if (offset < expression.Length)
            {
                expressionList.Add(expression.Substring(offset, expression.Length - offset).ToLower());
            }
            return expressionList;
        }

    }
}
