using System;
using System.IO;
using System.Net;
using System.Text;


namespace PQM_Tool
{
    class FtpManager
    {
        private string _address;
        private string _username;
        private string _password;

        /// <summary>
        /// Raised by DownloadFolder with the percentage of files done, from 1 to 100.
        /// </summary>
        public event ProgressBarValueEventHandler ProgressbarValue;
        public delegate void ProgressBarValueEventHandler(object sender, double value);
        public event ProgressBarFormatValueEventHandler ProgressbarFormatValue;
        public delegate void ProgressBarFormatValueEventHandler(object sender,EventArgs e);

        public FtpManager(string address, string username, string password)
        {
            _address = address;
            _username = username;
            _password = password;
        }

        /// <summary>
        /// Every later request goes to this address, including those of Format and Deletefile.
        /// </summary>
        internal void SetAddress(string address)
        {
            _address = address;
        }


        public void DownloadFile(string ftpFolder, string localFolder, string fileName)
        {
            //this method downloads ftp file given its path
            if (!Directory.Exists(localFolder))
            {
                Directory.CreateDirectory(localFolder);
            }
            FtpWebResponse res = null;
            FileStream file = null;
            try
            {
                // Resolved before any request, so a name that escapes localFolder fails before
                // anything is transferred.
                string localPath = GetLocalPath(localFolder, fileName);
                //Declare both req(ftprequest) and res(ftpresponse)
                FtpWebRequest req = (FtpWebRequest)WebRequest.Create("ftp://" + _address + ftpFolder + fileName);
                //pass in the credentials that were passed in the constructor
                req.Credentials = new NetworkCredential(_username, _password);
                //Declare method used for file download
                req.Method = WebRequestMethods.Ftp.DownloadFile;
                //Declare the response
                res = (FtpWebResponse)req.GetResponse();
                //local file that the response data is written to
                file = new FileStream(localPath, FileMode.Create, FileAccess.Write);
                //create stream and fill it with response
                Stream stream = res.GetResponseStream();

                //read and write each byte of file to fill it with data
                byte[] chunk = new byte[1024];//create chunk of 1024 bytes
                // Read may return fewer than 1024 bytes before the end, so only size bytes are
                // written each time; 0 means the end of the stream.
                int size = stream.Read(chunk, 0, 1024);//read up to 1024 bytes

                while (size != 0)
                {
                    file.Write(chunk, 0, size);//keep writing data to file until chunk is no longer containing data
                    size = stream.Read(chunk, 0, 1024);
                }

                //close streams
                file.Close();
                res.Close();
                //we have now successfully created a file given to us from a ftp server
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                //close streams also when the transfer failed
                if (file != null) file.Close();
                if (res != null) res.Close();
            }
        }

        /// <summary>
        /// localFolder is expected to end with a separator, since the name is appended to it
        /// directly. With "C:\data\", root is "C:\data\"; the name "..\x" resolves to "C:\x" and is
        /// refused.
        /// </summary>
        private static string GetLocalPath(string localFolder, string fileName)
        {
            //the local file has to stay inside the folder it is downloaded to
            string root = Path.GetDirectoryName(Path.GetFullPath(localFolder + "_"));
            // Without the trailing separator, "C:\data" would also prefix "C:\database\...". A
            // drive root such as "C:\" already ends with one.
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(localFolder + fileName);
            // The length check refuses an empty name, which would resolve to the folder itself.
            if (!fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase) || fullPath.Length == root.Length)
            {
                throw new IOException("Invalid file name: " + fileName);
            }
            return fullPath;
        }

        public void DownloadFolder(string ftpFolder, string localFolder)
        {
            //this method will download an entire folder from an FTP server

            //get array of files in the folder we are looking to download
            string[] allFiles = GetFileList(ftpFolder);
            // An empty listing skips the loop, so fileCount is never a divisor when it is zero.
            int fileCount = allFiles.Length;
            int counter = 0;
            //iterate through array until we have downloaded each file
            foreach (string file in allFiles)
            {
                try
                {
                    DownloadFile(ftpFolder, localFolder, file); //use the previous Download File method to download each file
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                if (ProgressbarValue != null)
                {
                    // Integer division: with 3 files this reports 33, 66, then 100. It is only
                    // raised after a file downloaded, and the first failure stops the remaining
                    // files.
                    ProgressbarValue(this, ++counter * 100 / fileCount); //update the progress bar with this number out of 100
                }
            }
        }

        private long GetFileSize(string filePath)
        {
            //create ftpwebrequest
            FtpWebRequest req = (FtpWebRequest)WebRequest.Create("ftp://" + _address + filePath);
            req.Credentials = new NetworkCredential(_username, _password);
            //set request method to show available file sizes
            req.Method = WebRequestMethods.Ftp.GetFileSize;
            //create ftpwebresponse and return the file size
            FtpWebResponse res = (FtpWebResponse)req.GetResponse();
            res.Close();
            // Size as reported by the server for the GetFileSize request.
            return res.ContentLength;
        }

        public string[] GetFileList(string ftpFolder)
        {
            //create ftp request to the network stream
            FtpWebRequest req = (FtpWebRequest)WebRequest.Create("ftp://" + _address + ftpFolder);
            req.Credentials = new NetworkCredential(_username, _password);
            //set method to show the list of files in the directory
            req.Method = WebRequestMethods.Ftp.ListDirectory;


            FtpWebResponse res = null;
            try
            {
                //create response and stream
                res = (FtpWebResponse)req.GetResponse();
                Stream stream = res.GetResponseStream();


                //store the list of files in a string array
                StreamReader reader = new StreamReader(res.GetResponseStream(), Encoding.ASCII); //this will read the stream given by the network 

                // Encoding.ASCII turns bytes outside ASCII into '?', so such names come back
                // altered.
                string names = reader.ReadToEnd();//put all of the information in the stream into a string of file names. names = fileA \n fileB \n ...
                // Splitting on both characters with empty entries removed handles "\r\n" as well
                // as "\n" line ends.
                string[] seperators = { "\n", "\r" }; //seperators for the names of each file in the string array
                string[] allFiles = names.Split(seperators, StringSplitOptions.RemoveEmptyEntries);//now each file is a seperate element in an array
                
                //close the reader and response
                reader.Close();
                res.Close();
                
                return allFiles; //return this string array of all the file names of the specified directory on the ftpserver
            }
            finally
            {
                //a failed listing is thrown to the caller, with the response closed
                if (res != null) res.Close();
            }
        }


        internal void Upload(string ftpFolder, string localFolder, string ftpFile, string address)
        {
            // Replaces the stored address for this and all later requests.
            _address = address;

            //create a FtpWebRequest and response similar to what we did previously
            FtpWebRequest req = (FtpWebRequest)WebRequest.Create("ftp://" + _address + ftpFolder + ftpFile);
            req.Method = WebRequestMethods.Ftp.UploadFile; //method should be uploading to ftp server
            req.Credentials = new NetworkCredential(_username, _password);

            //read the file we are uploading as it is, byte for byte
            byte[] bytes = File.ReadAllBytes(localFolder + ftpFile);

            //set the content lenth of the request
            req.ContentLength = bytes.Length; //important because we want the ftp server to know how large the file is/how much we need to write to it
            using (Stream stream = req.GetRequestStream())//access to data that is being sent through the request, closed also when the write fails
            {
                stream.Write(bytes, 0, bytes.Length); //write the bytes in our chunk 
            }
            req.GetResponse().Close(); //the server's reply: a refused upload throws here

        }

        /// <summary>
        /// Empties ftpFolder recursively; ftpFolder itself is not removed. ftpFolder must end with
        /// a slash, as item names are appended to it.
        /// </summary>
        internal void Format(string ftpFolder)
        {
            string[] allFiles = GetFileList(ftpFolder);//store all of the items within the selected ftp folder

            //iterate through all of the files that were stored in this folder
            foreach (string file in allFiles)
            {
                FtpWebRequest req = (FtpWebRequest)WebRequest.Create("ftp://" + _address + ftpFolder + file);//get the file path of each item in the folder
                req.Method = WebRequestMethods.Ftp.DeleteFile; //method should be to delete this item
                req.Credentials = new NetworkCredential(_username, _password);

                // Any failure of DeleteFile is taken to mean the item is a folder, so it is
                // emptied and removed. If RemoveDirectory then fails, the exception leaves Format
                // and the remaining items stay.
                try
                {
                    //if the item was a file and it has been deleted
                    FtpWebResponse res = (FtpWebResponse)req.GetResponse();//create response
                    Stream stream = res.GetResponseStream();//create stream
                    res.Close();//close the response
                    if (ProgressbarFormatValue != null)
                    {
                        // Raised once per removed file or folder, with null EventArgs.
                        ProgressbarFormatValue(this, null); //refresh progressbar to update user         
                    }
                }
                catch
                {
                    //error occurs when the item was a folder 
                    //go into that folder and delete all of the items within that folder
                    Format(ftpFolder + file + "//");

                    //then delete the now empty folder out of the FTP server
                    req = (FtpWebRequest)WebRequest.Create("ftp://" + _address + ftpFolder + file);
                    req.Method = WebRequestMethods.Ftp.RemoveDirectory;
                    req.Credentials = new NetworkCredential(_username, _password);
                    //if the item was a folder it is deleted, else the error goes to the caller
                    FtpWebResponse res = (FtpWebResponse)req.GetResponse();
                    Stream stream = res.GetResponseStream();
                    res.Close();//close the response
                    if (ProgressbarFormatValue != null)
                    {
                        ProgressbarFormatValue(this, null); //refresh progressbar to update user                          
                    }
                }
            }
        }

        internal void Deletefile(string ftpFolder, string ftpFile)//similiar to format, but just deleting a file instead of a folder that may contain items
        {
            FtpWebRequest req = (FtpWebRequest)WebRequest.Create("ftp://" + _address + ftpFolder + ftpFile);//get the file path of the item
            req.Method = WebRequestMethods.Ftp.DeleteFile;
            req.Credentials = new NetworkCredential(_username, _password);
            //if the item was a file it is deleted, else the error goes to the caller
            FtpWebResponse res = (FtpWebResponse)req.GetResponse();//create response
            Stream stream = res.GetResponseStream();//create stream
            res.Close();//close the response
            if (ProgressbarFormatValue != null)
            {
                // Same event as Format, so one deletion counts as one step.
                ProgressbarFormatValue(this, null); //refresh progressbar to update user         
            }
            
        }
    }
}
