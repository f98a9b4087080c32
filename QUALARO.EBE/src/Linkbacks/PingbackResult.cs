/*
 * Carries a message, an integer code and a spam flag as one mutable result object.
 */
namespace QUALARO.EBE.Linkbacks
{
    internal class PingbackResult
    {

        #region Fields (2) 

        private string _Message;
        private int _Code;

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// Defaults are an empty message, code -1 and no spam, so a result never filled in has a
        /// non-null Message and a Code that differs from 0.
        /// </summary>
        public PingbackResult()
        {
            Message = string.Empty;
            Code = -1;
            SpamDetected = false;
        }

        #endregion Constructors 

        #region Properties (3) 

        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }
        public int Code
        {
            get
            {
                return _Code;
            }
            set
            {
                _Code = value;
            }
        }
        public bool SpamDetected { get; set; }

        #endregion Properties 

        
   }
}
