/*
 * Static helpers that locate, load, display, resize, delete and upload image files for four image
 * categories. Images come either from local directories or over HTTP from a service on port 5050
 * of the database host. GetImageFullPath is the hub: most other methods build a service base URL
 * and pass it with a category and file name. They get back either a local path or a URL, depending
 * on whether APP_Config names a database server IP and which edition runs. Loaders decode each
 * image and copy it into a new Bitmap so the source stream can be closed. ImageRender shares one
 * static value, the fitted display size, with callers through FinalImageSize.
 */
using System;
using System.IO;
using System.Net;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    public class UTIL_Image : UTIL_BASE
    {
        #region "--- Privates ---"

            /// <summary>
            /// Last fitted size computed by the local-file branch of ImageRender. It is static, so
            /// every caller shares and overwrites it, and it stays 0x0 until a local image has
            /// rendered successfully; the network branch never updates it.
            /// </summary>
            private static System.Drawing.Size finalImageSize = new System.Drawing.Size(0, 0);

        #endregion

        #region "--- Public Methods ---"

        public static Size FinalImageSize
        {
            get { return UTIL_Image.finalImageSize; }
            set { UTIL_Image.finalImageSize = value; }
        }

        /// <summary>
        /// The path is built by plain concatenation with no separator inserted. Only the local
        /// customer directory is checked, whatever the edition.
        /// </summary>
        public static bool ImageCustomerExists(string fileName)
        {
            bool ret = false;

            ret = File.Exists(APP_Config.Directory_ImageCustomer + fileName);

            return ret;
        }

        /// <summary>
        /// Any failure is caught and turned into a null return, so callers must test for null; this
        /// covers a missing file, a locked file or data that is not an image.
        /// </summary>
        public static Image GetLocalImage(string imageFileName)
        {
            try
            {
                Stream stream = File.Open(imageFileName, FileMode.Open);
                Image decoded = Image.FromStream(stream);
                // Copying into a new Bitmap lets the decoded image, which GDI+ ties to its source
                // stream, be disposed.
                Image img = new Bitmap(decoded);
                decoded.Dispose();
                // The stream is closed right after decoding; the returned Image is a copy that
                // does not need it.
                stream.Close();

                return img;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Maps a category of logo, products, customers or users to a location; any other value,
        /// including a different capitalisation, yields String.Empty. With an empty server IP and
        /// an edition other than Client, the result is the local directory plus the file name, and
        /// networkPath is ignored. Otherwise it is networkPath, then the category's network path,
        /// then the file name.
        /// </summary>
        public static string GetImageFullPath(string imageSource, String networkPath, string imageFileName)
        {
            String ret = String.Empty;

            switch (imageSource)
            {
                case "logo":
                    {
                        // The same local-versus-network test is repeated in every case, so
                        // changing it means changing all four.
                        if (APP_Config.iService_DatabaseServerIP == String.Empty && APP_Config.Edition != ApplicationEdition.Client)
                        {
                            ret = APP_Config.Directory_ImageLogo + imageFileName;
                        }
                        else
                        {
                            ret = networkPath + APP_Config.NetworkPath_ImageLogo + imageFileName;
                        }

                        break;
                    }
                case "products":
                    {
                        if (APP_Config.iService_DatabaseServerIP == String.Empty && APP_Config.Edition != ApplicationEdition.Client)
                        {
                            ret = APP_Config.Directory_ImageProduct + imageFileName;
                        }
                        else
                        {
                            ret = networkPath + APP_Config.NetworkPath_ImageProduct + imageFileName;
                        }

                        break;
                    }
                case "customers":
                    {
                        if (APP_Config.iService_DatabaseServerIP == String.Empty && APP_Config.Edition != ApplicationEdition.Client)
                        {
                            ret = APP_Config.Directory_ImageCustomer + imageFileName;
                        }
                        else
                        {
                            ret = networkPath + APP_Config.NetworkPath_ImageCustomer + imageFileName;
                        }

                        break;
                    }
                case "users":
                    {
                        if (APP_Config.iService_DatabaseServerIP == String.Empty && APP_Config.Edition != ApplicationEdition.Client)
                        {
                            ret = APP_Config.Directory_ImageUser + imageFileName;
                        }
                        else
                        {
                            ret = networkPath + APP_Config.NetworkPath_ImageUser + imageFileName;
                        }

                        break;
                    }
            }

            return ret;
        }

        /// <summary>
        /// Unlike GetLocalImage, failures propagate; in the networked case the image is requested
        /// from the service address.
        /// </summary>
        public static Image GetImage(string imageSource, string imageFileName)
        {
            // Stays empty in the local case, which makes GetImageFullPath produce a local path and
            // makes the stream below come from the file system.
            String imService = "";

            // This is the exact negation of the local test in GetImageFullPath, so the choice of
            // URL or local path agrees with the choice of stream.
            if (APP_Config.iService_DatabaseServerIP != String.Empty || APP_Config.Edition == ApplicationEdition.Client)
            {
                imService = "http://" + UTIL_Database.GetDbHost() + ":5050";
            }

            String fullPath = GetImageFullPath(imageSource, imService, imageFileName);

            // An unknown imageSource gives an empty path here, which makes File.Open or the
            // request throw to the caller.
            Stream stream = imService != "" ? ((HttpWebRequest)HttpWebRequest.Create(fullPath)).GetResponse().GetResponseStream() : File.Open(fullPath, FileMode.Open);
            Image decoded = Image.FromStream(stream);
            Image img = new Bitmap(decoded);
            decoded.Dispose();
            stream.Close();

            return img;
        }

        /// <summary>
        /// Shows the image at fullFileName, or emptyPicture when the name is empty, the local file
        /// is missing or any load step throws; returns true only when a real image was assigned.
        /// The local branch needs an empty server IP and the Standard edition. Every other case
        /// treats fullFileName as a URL.
        /// </summary>
        public static bool ImageRender(ref PictureBox pictureBox, String fullFileName, Image emptyPicture)
        {
            bool ret = false;

            if (fullFileName != String.Empty)
            {
                if (APP_Config.iService_DatabaseServerIP == String.Empty && APP_Config.Edition == ApplicationEdition.Standard)
                {
                    if (File.Exists(fullFileName))
                    {
                        try
                        {
                            Stream stream = File.Open(fullFileName, FileMode.Open);
                            Image decoded = Image.FromStream(stream);
                            Image img = new Bitmap(decoded);
                            decoded.Dispose();
                            stream.Close();

                            pictureBox.Image = img;

                            ret = true;

                            // Example: a 400x200 image in a 100x100 box gives ratios 2 and 1, so
                            // it fits to width at 100x50, while a 200x400 image fits to height at
                            // 50x100. Integer division truncates the derived side, and only
                            // FinalImageSize receives the fit; the image itself is not scaled
                            // here.
                            float imageRatio = (float)img.Width / (float)img.Height; // image W:H ratio
                            float containerRatio = (float)pictureBox.Width / (float)pictureBox.Height; // container W:H ratio

                            if (imageRatio > containerRatio) // image more "landscape" than container...
                            {
                                // Fit to width
                                finalImageSize = new Size(pictureBox.Size.Width, pictureBox.Size.Width * img.Size.Height / img.Size.Width);
                            }
                            else if (imageRatio == containerRatio) // image same ratio as container
                            {
                                finalImageSize = new Size(pictureBox.Size.Width, pictureBox.Size.Height);
                            }
                            else // image more "portrait" than container...
                            {
                                // Fit to height
                                finalImageSize = new Size(pictureBox.Size.Height * img.Size.Width / img.Size.Height, pictureBox.Size.Height);
                            }

                        }
                        catch
                        {
                            pictureBox.Image = emptyPicture;
                        }

                    }
                    else
                    {
                        pictureBox.Image = emptyPicture;
                    }
                }
                else
                {
                    try
                    {
                        HttpWebRequest httpRequest = (HttpWebRequest)HttpWebRequest.Create(fullFileName);
                        HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse();
                        Stream responseStream = httpResponse.GetResponseStream();
                        // The network branch decodes straight from the response stream and leaves
                        // FinalImageSize unchanged.
                        Bitmap decoded = new Bitmap(responseStream);
                        Bitmap img = new Bitmap(decoded);
                        decoded.Dispose();
                        responseStream.Close();

                        pictureBox.Image = img;

                        ret = true;
                    }
                    catch
                    {
                        pictureBox.Image = emptyPicture;
                    }
                }
            }
            else
            {
                pictureBox.Image = emptyPicture;
            }

            return ret;
        }

        /// <summary>
        /// Uses the pic_no_image resource as the fallback.
        /// </summary>
        public static bool ImageRender(ref PictureBox pictureBox, String fullFileName)
        {
            return ImageRender(ref pictureBox, fullFileName, Properties.Resources.pic_no_image);
        }

        /// <summary>
        /// The service URL is always built, but GetImageFullPath uses it only in the networked
        /// configuration. An empty file name skips the lookup, shows emptyPicture and returns
        /// false.
        /// </summary>
        public static bool ImageRender(ref PictureBox pictureBox, String imageSource, string imageFileName, Image emptyPicture)
        {
            bool ret = false;

            if (imageFileName != String.Empty)
            {
                String imService = "http://" + UTIL_Database.GetDbHost() + ":5050";

                String fullPath = GetImageFullPath(imageSource, imService, imageFileName);

                ret = ImageRender(ref pictureBox, fullPath, emptyPicture);
            }
            else
            {
                ret = UTIL_Image.ImageRender(ref pictureBox, emptyPicture);
            }

            return ret;
        }

        /// <summary>
        /// The placeholder depends on isAdmin and doubles as the fallback when the user image
        /// cannot be loaded.
        /// </summary>
        public static bool ImageUserRender(bool isAdmin, ref PictureBox pictureBox, string imageFileName)
        {
            bool ret = false;

            try
            {
                if (imageFileName != string.Empty)
                {
                    String imService = "http://" + UTIL_Database.GetDbHost() + ":5050";

                    String fullPath = GetImageFullPath("users", imService, imageFileName);

                    if (isAdmin)
                        ret = ImageRender(ref pictureBox, fullPath, Properties.Resources.pic_admin);
                    else
                        ret = ImageRender(ref pictureBox, fullPath, Properties.Resources.pic_user);
                }
                else
                {
                    if (isAdmin)
                    {
                        pictureBox.Image = Properties.Resources.pic_admin;
                    }
                    else
                    {
                        pictureBox.Image = Properties.Resources.pic_user;
                    }
                }

                ret = true;
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Both placeholder overloads return false, keeping the other overloads' meaning that no
        /// loaded image is shown.
        /// </summary>
        public static bool ImageRender(ref PictureBox pictureBox)
        {
            pictureBox.Image = Properties.Resources.pic_no_image;
            return false;
        }

        public static bool ImageRender(ref PictureBox pictureBox, Image image)
        {
            pictureBox.Image = image;
            return false;
        }

        /// <summary>
        /// The base URL carries a cmd_delete segment, so in the networked case the request goes to
        /// that command followed by the category path and file name. There, success means only that
        /// a response arrived without an exception, since GetResponse throws on error statuses.
        /// Locally, a missing file or a failed delete leaves the result false, and an unknown
        /// imageSource also returns false.
        /// </summary>
        public static bool ImageDelete(string imageSource, string imageFileName)
        {
            bool ret = false;
            string imService = "http://" + UTIL_Database.GetDbHost() + ":5050/cmd_delete";
            String fullPath = GetImageFullPath(imageSource, imService, imageFileName);

            if (fullPath != String.Empty)
            {
                if (APP_Config.iService_DatabaseServerIP == String.Empty && APP_Config.Edition == ApplicationEdition.Standard)
                {
                    if (File.Exists(fullPath))
                    {
                        try
                        {
                            File.Delete(fullPath);

                            ret = true;
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    try
                    {
                        HttpWebRequest httpRequest = (HttpWebRequest)HttpWebRequest.Create(fullPath);
                        HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse();
                        Stream responseStream = httpResponse.GetResponseStream();
                        responseStream.Close();

                        ret = true;
                    }
                    catch
                    {
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Deletes the given path directly, with no category lookup; returns false when the file is
        /// absent or deletion throws.
        /// </summary>
        public static bool LocalImageDelete(string localImageFileName)
        {
            bool ret = false;

            if (File.Exists(localImageFileName))
            {
                try
                {
                    File.Delete(localImageFileName);

                    ret = true;
                }
                catch
                {
                }
            }

            return ret;
        }

        /// <summary>
        /// Resize an image 
        /// </summary>
        /// <param name="imgToResize">Original image</param>
        /// <param name="size">Max Size</param>
        /// <returns>New image with edited proportions</returns>
        public static Image ResizeImage(Image imgToResize, Size size)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            nPercentW = ((float)size.Width / (float)sourceWidth);
            nPercentH = ((float)size.Height / (float)sourceHeight);

            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;

            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage((Image)b);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();

            return b;
        }

        /// <summary>
        /// Example: a 300x150 image with height 50 gives a factor of one third and a width of about
        /// 100. ResizeImage then sees nearly equal ratios, so the height stays at 50.
        /// </summary>
        public static Image ResizeImageByHeight(Image image, int height)
        {
            float percent = (float)height / (float)image.Size.Height; //the height should reduced by x%. E.g. 30% or 25% ect..
            //calculate the new width.
            int new_width = (int)(Math.Round((float)(image.Size.Width * percent)));

            return ResizeImage(image, new System.Drawing.Size(new_width, height));
        }

        /// <summary>
        /// Resizes an image file size maintaining proportions. Expects jpg or png files.
        /// </summary>
        /// <param name="sourceImageFileName">Full file name of the image to be resized</param>
        /// <param name="targetImageFileName">Full file name where to save the new image</param>
        /// <param name="maxFileSize">Maximum file size of the resulting image</param>
        public static bool ResizeImageFileSize(string sourceImageFileName, string targetImageFileName, int maxFileSize)
        {
            // Returns false when any step throws, including a missing source, an undecodable file
            // or a failed save.
            bool ret = true;

            int headerSize = 0;

            try
            {
                FileInfo f = new FileInfo(sourceImageFileName);
                string fileExtension = f.Extension;

                long oldFileSize = f.Length;

                // number of bytes available for resizing the image
                // = requested final image size minus header bytes
                // divided by the current image size 
                // to get a proportion/percentage resize value
                double ratio = (double)(maxFileSize - headerSize) / (double)oldFileSize;
                double newQuality = ratio / 2;

                Stream stream = File.Open(sourceImageFileName, FileMode.Open);
                Image decoded = Image.FromStream(stream);
                Image image = new Bitmap(decoded);
                decoded.Dispose();
                stream.Close();

                // using the ratio resize value calculated above
                double newWidth = image.Width * ratio;
                double newHeight = image.Height * ratio;

                // The target is removed first so Save writes a fresh file. Because the source
                // stream is already closed and the pixels copied, the target may be the source
                // file itself.
                UTIL_File.FileDelete(targetImageFileName);
                System.Drawing.Image imgNew = ResizeImage(image, new Size((int)newWidth, (int)newHeight));
                // The format follows the target file's extension;
                // fileExtension is not used.
                imgNew.Save(targetImageFileName, Path.GetExtension(targetImageFileName).ToLower() == ".png" ? System.Drawing.Imaging.ImageFormat.Png : System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Locally the file is copied with overwrite into the category directory. In the networked
        /// case the source path, with backslashes turned into forward slashes, is embedded in a
        /// cmd_upload URL, and issuing the request performs the upload. Success means no exception
        /// was thrown, and an unknown imageSource gives an empty path and false.
        /// </summary>
        public static bool ImageUpload(string sourceImageFullFileName, string imageSource, string targetImageFileName)
        {
            bool ret = false;

            sourceImageFullFileName = sourceImageFullFileName.Replace("\\", "/");
            String imService = "http://" + UTIL_Database.GetDbHost() + ":5050/cmd_upload/" + sourceImageFullFileName + "/cmd_tofile";

            String fullPath = GetImageFullPath(imageSource, imService, targetImageFileName);

            if (fullPath != String.Empty)
            {
                // A failed local copy leaves ret false.
                if (APP_Config.iService_DatabaseServerIP == String.Empty && APP_Config.Edition == ApplicationEdition.Standard)
                {
                    try
                    {
                        File.Copy(sourceImageFullFileName, fullPath, true);

                        ret = true;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        HttpWebRequest httpRequest = (HttpWebRequest)HttpWebRequest.Create(fullPath);
                        HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse();
                        Stream responseStream = httpResponse.GetResponseStream();
                        responseStream.Close();

                        ret = true;
                    }
                    catch
                    {
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Sets the longer side to maxSize and scales the other in proportion, rounding through
        /// Convert.ToInt32. Example: 800x600 with maxSize 200 gives 200x150, and a square goes
        /// through the else branch. A zero divisor throws DivideByZeroException.
        /// </summary>
        public static System.Drawing.Point OptimalSize(int maxSize, System.Drawing.Point originalSize)
        {
            System.Drawing.Point ret = new Point();

            if (originalSize.X > originalSize.Y)
            {
                ret.X = maxSize;
                ret.Y = Convert.ToInt32((Convert.ToDecimal(originalSize.Y) / Convert.ToDecimal(originalSize.X)) * maxSize);
            }
            else
            {
                ret.Y = maxSize;
                ret.X = Convert.ToInt32((Convert.ToDecimal(originalSize.X) / Convert.ToDecimal(originalSize.Y)) * maxSize);
            }

            return ret;
        }

        /// <summary>
        /// Always encodes as BMP, whatever the image's original format.
        /// </summary>
        public static byte[] imageToByteArray(System.Drawing.Image imageIn)
        {
            MemoryStream ms = new MemoryStream();
            imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            return ms.ToArray();
        }
 
        #endregion
    }
}
