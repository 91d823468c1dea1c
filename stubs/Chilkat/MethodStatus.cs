// Stand-in for the Chilkat library, which no registry here serves: only the members that FormMain
// calls, doing the real work through BouncyCastle.Cryptography. This part records how each call
// ended, as FormMain reads it after the call.
namespace Chilkat
{
    using System;
    using System.IO;
    using Org.BouncyCastle.OpenSsl;

    public abstract class MethodStatus
    {
        public bool LastMethodSuccess { get; private set; }

        public string LastErrorText { get; private set; } = "";

        /// <summary>
        /// Runs one call: success clears the error text; any exception fails the call with its
        /// message, and the call then returns the type's default.
        /// </summary>
        protected T Run<T>(Func<T> work)
        {
            try
            {
                T result = work();
                LastMethodSuccess = true;
                LastErrorText = "";
                return result;
            }
            catch (Exception ex)
            {
                LastMethodSuccess = false;
                LastErrorText = ex.Message;
                return default(T);
            }
        }

        protected bool SavePem(string path, object pem)
        {
            return Run(() =>
            {
                using (StreamWriter writer = new StreamWriter(path))
                {
                    new PemWriter(writer).WriteObject(pem);
                }
                return true;
            });
        }
    }
}
