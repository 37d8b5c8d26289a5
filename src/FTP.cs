using System;
using WinSCP;

namespace BelraRel
{
    /// <summary>
    /// File transfer with the controller over SFTP, logged in with its default user. Each call
    /// opens its own session and returns a result text; failures are logged and returned as
    /// "... failed: reason".
    /// </summary>
    public static class FTP
    {
        static void Open(Session session, string ip)
        {
            session.Open(new SessionOptions
            {
                Protocol = Protocol.Sftp,
                HostName = ip,
                UserName = "root",
                Password = "easybot",
                // The robot's host key is not known in advance.
                GiveUpSecurityAndAcceptAnySshHostKey = true
            });
        }

        static string Failed(string what, Exception e)
        {
            Serializer.AddLogEntry(String.Format("{0}: {1}:", what, e));
            return what + " failed: " + e.Message;
        }

        /// <summary>
        /// Returns "Create finished" also when the folder exists already.
        /// </summary>
        public static string Create_FTP_Directory(string ip, string directory)
        {
            try
            {
                using (Session session = new Session())
                {
                    Open(session, ip);
                    if (!session.FileExists(directory))
                    {
                        session.CreateDirectory(directory);
                    }
                }
            }
            catch (Exception e)
            {
                return Failed("Create", e);
            }
            return "Create finished";
        }

        /// <summary>
        /// Copies each remote file or folder into localFolder under its own name; paths missing
        /// on the robot (such as an absent log_history.bak) are skipped. Returns
        /// "Download finished".
        /// </summary>
        public static string Download_FTP_Data(string ip, string localFolder, string[] remotePaths)
        {
            try
            {
                using (Session session = new Session())
                {
                    Open(session, ip);
                    foreach (string path in remotePaths)
                    {
                        if (session.FileExists(path))
                        {
                            session.GetFiles(path, localFolder).Check();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                return Failed("Download", e);
            }
            return "Download finished";
        }

        /// <summary>
        /// Removes each remote file or folder with its content. Returns "Delete finished".
        /// </summary>
        public static string Deleting_FTP_Data(string ip, string[] remotePaths)
        {
            try
            {
                using (Session session = new Session())
                {
                    Open(session, ip);
                    foreach (string path in remotePaths)
                    {
                        session.RemoveFiles(path).Check();
                    }
                }
            }
            catch (Exception e)
            {
                return Failed("Delete", e);
            }
            return "Delete finished";
        }
    }
}
