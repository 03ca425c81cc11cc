/*
 * Moves file content between a URI and a local temporary file, so that code working on local paths
 * can read from or write to remote locations. To download, it fetches the URI, copies the body
 * into a randomly named temp file that keeps the URI's extension, passes that path to a callback
 * and can delete the file afterwards. To upload, the callback first writes to a temp path, then
 * WebClient uploads that file and its deletion is attempted. Download failures become
 * PosControlException: NoExist for missing resources, Failure for anything else.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.ServiceModel;

using Microsoft.PointOfService;

namespace TorteRo.Common
{
    public class UriToTempFileHelper
    {
		public delegate void TargetMethod( string tempFileName );

		/// <summary>
		/// If WebRequest.Create rejects the uri, the outer catch reports it as Failure.
		/// </summary>
		public static void UriToTempFileExecuteTargetMethod( string uri, bool tempfileDelete, TargetMethod targetMethod )
		{
			try
			{
				WebRequest tempWebRequest = WebRequest.Create( uri );
				try
				{
					WebResponse tempWebResponse = tempWebRequest.GetResponse();
					using ( Stream tempStream = tempWebResponse.GetResponseStream() )
					{
						// The random name's own extension is replaced by the URI's, so a path
						// ending in report.bmp gives a temp file ending in .bmp.
						string tempExt = Path.GetExtension( new Uri( uri ).AbsolutePath );
						string tempFileName = GetTemporaryFileName();
						string tempFileNameWithExt = Path.ChangeExtension( tempFileName, tempExt );

						try
						{
							using ( FileStream tempFilestream = new FileStream( tempFileNameWithExt, FileMode.Create ) )
							{
								// Copies in 1 MiB chunks until Read returns 0. The FileStream is
								// closed before the callback runs, so the callback sees the
								// complete file.
								int chunkSize = 1048576;
								byte[] chunk = new byte[chunkSize];
								int size;
								while ( ( size = tempStream.Read( chunk, 0, chunkSize ) ) > 0 )
								{
									tempFilestream.Write( chunk, 0, size );
								}
							}

							targetMethod( tempFileNameWithExt );
						}
						finally
						{
							try
							{
								// Deletion runs even when the callback throws. Delete errors are
								// swallowed so they cannot replace the original exception.
								if ( tempfileDelete )
								{
									File.Delete( tempFileNameWithExt );
								}
							}
							catch
							{
							}
						}
					}
				}
				catch ( DirectoryNotFoundException ex )
				{
					throw new PosControlException( ex.Message, ErrorCode.NoExist, ex );
				}
				catch ( FileNotFoundException ex )
				{
					throw new PosControlException( ex.Message, ErrorCode.NoExist, ex );
				}
				catch ( WebException ex )
				{
					// With no response, the inner exception chain is searched for a missing file
					// or directory. Any other cause, such as a connection error, is Failure.
					if ( ex.Response == null )
					{
						Exception e = ex.InnerException;
						while ( e != null )
						{
							if ( e is FileNotFoundException || e is DirectoryNotFoundException )
							{
								throw new PosControlException( ex.Message, ErrorCode.NoExist, ex );
							}

							e = e.InnerException;
						}

						throw new PosControlException( ex.Message, ErrorCode.Failure, ex );
					}

					if ( ex.Response is HttpWebResponse )
					{
						HttpWebResponse tempHttpWebResponse = ex.Response as HttpWebResponse;
						// HTTP 403, 404 and 410 count as a missing resource. Any other code of 400
						// or above is Failure.
						if ( tempHttpWebResponse.StatusCode == HttpStatusCode.Forbidden ||
							 tempHttpWebResponse.StatusCode == HttpStatusCode.NotFound ||
							 tempHttpWebResponse.StatusCode == HttpStatusCode.Gone )
						{
							throw new PosControlException( ex.Message, ErrorCode.NoExist, ex );
						}
						// OtherStatusCode is failure, database and so on.
						if ( (int)tempHttpWebResponse.StatusCode >= (int)HttpStatusCode.BadRequest )
						{
							throw new PosControlException( ex.Message, ErrorCode.Failure, ex );
						}
					}
					else if ( ex.Response is FtpWebResponse )
					{
						FtpWebResponse tempFtpWebResponse = ex.Response as FtpWebResponse;
						if ( tempFtpWebResponse.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable ||
							 tempFtpWebResponse.StatusCode == FtpStatusCode.ActionNotTakenFilenameNotAllowed )
						{
							throw new PosControlException( ex.Message, ErrorCode.NoExist, ex );
						}
						// FTP 550 and 553 map to NoExist, and any other code of 300 or above maps
						// to Failure.
						if ( (int)tempFtpWebResponse.StatusCode >= 300 )
						{
							throw new PosControlException( ex.Message, ErrorCode.Failure, ex );
						}
					}
					else
					{
						throw new PosControlException( ex.Message, ErrorCode.Failure, ex );
					}
				}
				catch ( Exception ex )
				{
					// Exceptions from the callback also land in these catches. Apart from the
					// file-not-found kinds above, they are rewrapped here as Failure.
					throw new PosControlException( ex.Message, ErrorCode.Failure, ex );
				}
			}
			catch ( PosControlException )
			{
				// Rethrown unchanged so that codes chosen above are not rewrapped as Failure.
				throw;
			}
			catch ( Exception ex )
			{
				throw new PosControlException( ex.Message, ErrorCode.Failure, ex );
			}
		}

		/// <summary>
		/// The callback must create the content at the given path. The upload runs only if the
		/// callback returns, and deletion is attempted either way.
		/// </summary>
		public static void ExecuteTargetMethodWithTempFileUpload( string uri, TargetMethod targetMethod )
		{
			string tempFileName = GetTemporaryFileName();

			try
			{
				targetMethod( tempFileName );

				using ( WebClient tempWebClient = new WebClient() )
				{
					tempWebClient.UploadFile( uri, tempFileName );
				}
			}
			finally
			{
				try
				{
					File.Delete( tempFileName );
				}
				catch ( Exception )
				{
				}
			}
		}

		public static string GetTemporaryFileName()
		{
			// Get directory name.
			string temporaryDirectory = GetTemporaryDirectory();

			// The directory is not created here, so it must already exist.
			string combinedPath = Path.Combine( temporaryDirectory, Path.GetRandomFileName() );

			// Return the path for the temporary file.
			return combinedPath;
		}

		/// <summary>
		/// Get temporary directory.
		/// </summary>
		/// <returns>
		/// Temporary directory.
		/// </returns>
		public static string GetTemporaryDirectory()
		{
			string temporaryDirectory;

			// The default applies only when the key is absent. A key that is present is used
			// exactly as configured.
			if ( StringArrayContainsHelper.Contains( ConfigurationManager.AppSettings.AllKeys, "CommonBehavior_TemporaryFileFolder" ) )
			{
				temporaryDirectory = ConfigurationManager.AppSettings["CommonBehavior_TemporaryFileFolder"];
			}
			else
			{
				// This relative path resolves against the process's current directory.
				temporaryDirectory = @".\temp";
			}
			return temporaryDirectory;
		}
    }
}
