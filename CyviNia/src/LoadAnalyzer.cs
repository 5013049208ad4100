/*
 * LoadAnalyzer checks log file names through an IExtensionManager. The parameterless constructor
 * uses FileExtensionManager, and the other takes one from the caller, so a StubExtensionManager
 * that accepts every name can stand in. FileExtensionManager accepts only names ending in ".SLF",
 * compared case-sensitively, and throws ArgumentException for an empty name.
 */
using System;

namespace CyviNia
{
    public class LoadAnalyzer
    {
        private IExtensionManager manager;

        public LoadAnalyzer()
        {
            manager = new FileExtensionManager();
        }

        public LoadAnalyzer(IExtensionManager mgr)
        {
            manager = mgr;
        }

        public bool IsValidLogFileName(string fileName)
        {
            return manager.IsValid(fileName);
        }
    }

    public class FileExtensionManager : IExtensionManager
    {
        public bool IsValid(string fileName)
        {
            if (fileName == string.Empty)
            {
                throw new ArgumentException("Empty strings are not handled by IsValidLogFileName.");
            }
            if (!fileName.EndsWith(".SLF"))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a fresh FileExtensionManager for each call, so the result matches IsValid on any
        /// instance.
        /// </summary>
        public bool IsValidLogFileName(string fileName)
        {
            IExtensionManager mgr =
            new FileExtensionManager();
            return mgr.IsValid(fileName);
        }
    }

    public class StubExtensionManager : IExtensionManager
    {
        #region IExtensionManager Members

        public bool IsValid(string fileName)
        {
            return true;
        }

        #endregion
    }

    public interface IExtensionManager
    {
        bool IsValid(string fileName);
    }
}
