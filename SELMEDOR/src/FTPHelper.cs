using System;
using System.IO;
using System.Net;

namespace SELMEDOR
{
    /// <summary>
    /// FTP文件下载
    /// </summary>
    public class FTPHelper
    {
        private string ftpServerIP;
        private string ftpRemotePath;
        private string ftpUserID;
        private string ftpPassword;
        private string ftpURI;

        /// <summary>
        /// 连接FTP
        /// </summary>
        /// <param name="FtpServerIP">FTP服务器地址</param>
        /// <param name="FtpRemotePath">服务器上的目录</param>
        /// <param name="FtpUserID">用户名</param>
        /// <param name="FtpPassword">密码</param>
        public FTPHelper(string FtpServerIP, string FtpRemotePath, string FtpUserID, string FtpPassword)
        {
            ftpServerIP = FtpServerIP;
            ftpRemotePath = FtpRemotePath;
            ftpUserID = FtpUserID;
            ftpPassword = FtpPassword;
            ftpURI = "ftp://" + ftpServerIP + "/" + ftpRemotePath + "/";
        }

        /// <summary>
        /// 下载文件到本地目录，同名文件被覆盖
        /// </summary>
        /// <param name="filePath">本地目录</param>
        /// <param name="fileName">文件名</param>
        public void Download(string filePath, string fileName)
        {
            // Failures are thrown to the caller (PublicClass.DownLoadFTPFile returns false). The
            // local file is created only after the server has answered.
            FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create(new Uri(ftpURI + fileName));
            reqFTP.Method = WebRequestMethods.Ftp.DownloadFile;
            reqFTP.UseBinary = true;
            reqFTP.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
            using (FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse())
            using (Stream ftpStream = response.GetResponseStream())
            using (FileStream outputStream = new FileStream(Path.Combine(filePath, fileName), FileMode.Create))
            {
                ftpStream.CopyTo(outputStream);
            }
        }
    }
}
