/*
 * Exposes check scanner image settings and device capability flags to remote callers, one consumer
 * session at a time. Each public method looks up the caller's session by ConsumerID. It then runs
 * a single read or write helper inside a delegate on that session's DeviceThread and returns
 * whatever the delegate stored in a captured local. Every method handles exceptions the same way:
 * a PosControlException is logged and turned into a FaultException carrying a UposException whose
 * code is mapped through the Convert table, while any other exception is logged and rethrown
 * unchanged. The methods share nothing but the session context and the Convert table, and no call
 * order among them is enforced here.
 */
namespace TorteRo.CheckScanner
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.ServiceModel;
    using Microsoft.PointOfService;
    using UnifiedPOS.CheckScanner.V1_3;
    using TorteRo.Common;
    using CheckScanner = UnifiedPOS.CheckScanner.V1_3.CheckScanner;
    using ErrorCode = UnifiedPOS.CheckScanner.V1_3.ErrorCode;
    using MapMode = UnifiedPOS.CheckScanner.V1_3.MapMode;
    using PowerReporting = UnifiedPOS.CheckScanner.V1_3.PowerReporting;
    using ImageMemoryStatus = UnifiedPOS.CheckScanner.V1_3.ImageMemoryStatus;

    public partial class CheckScannerServiceProviderBehaviorCore : CheckScanner
    {
        #region OPOS Method

        #region Device Common

        /// <summary>
        /// Hands DocumentWidth unchanged to Document_Width on the session's worker thread. No range
        /// or sign check is made at this level, so any rule on accepted widths lies in
        /// Document_Width.
        /// </summary>
        public virtual void SetDocumentWidth(string ConsumerID, int DocumentWidth)
        {
            try
            {
                // The session lookup sits inside the try, so a PosControlException raised while
                // resolving ConsumerID is turned into a fault exactly like one raised by the
                // device call.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // The device is only touched inside this delegate, so every device access for the
                // session happens on its worker thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        Document_Width(sessionContext, DocumentWidth);
                    });
            }
            catch (PosControlException ex)
            {
                // GetCurrentMethod is evaluated here in the catch block, outside the delegate, so
                // the log entry names the public method (SetDocumentWidth), not the anonymous
                // delegate.
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                // Converts the device exception into a typed fault. ex.ErrorCode is used as a key
                // into Convert and the result is cast to the contract's ErrorCode, while
                // ErrorCodeExtended and Message are copied across. The original exception is not
                // attached, so its stack trace survives only in the log.
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (Exception ex)
            {
                // This general clause has to follow the PosControlException clause, because C#
                // rejects a specific catch placed after a general one. Anything else is logged and
                // then rethrown with a bare throw, which keeps the original stack trace and
                // reaches the caller without being wrapped in a UposException fault.
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the session's file ID as produced by the one-argument Image_FileId overload. It
        /// returns null only if the delegate leaves the starting value in place.
        /// </summary>
        public virtual string GetFileID(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                String value = null;

                // The anonymous delegate captures the local value by reference. Its assignment on
                // the worker thread is therefore what the return below sends back, on the basis
                // that the delegate has run by the time ExecuteOnWorkerThread returns.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        value = Image_FileId(sessionContext);
                    });

                return value;
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Passes FileID as given, null or empty included, to the two-argument Image_FileId
        /// overload. GetFileID reads the value back through the one-argument overload.
        /// </summary>
        public virtual void SetFileID(string ConsumerID, string FileID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        Image_FileId(sessionContext, FileID);
                    });
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// The index starts at 0 and is replaced by Image_FileIndex's result. A returned 0 is
        /// therefore either the device's index or the untouched starting value.
        /// </summary>
        public virtual int GetFileIndex(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                int value = 0;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        value = Image_FileIndex(sessionContext);
                    });

                return value;
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// FileIndex is forwarded unchanged to the two-argument Image_FileIndex overload. Negative
        /// or oversized values are not filtered at this level.
        /// </summary>
        public virtual void SetFileIndex(string ConsumerID, int FileIndex)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        Image_FileIndex(sessionContext, FileIndex);
                    });
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns a copy of the session's current image as a byte array. The bytes are taken from
        /// the stream Image_ImageData returns and collected into a local MemoryStream, so the
        /// caller gets a plain array with no stream attached.
        /// </summary>
        public virtual byte[] GetImageData(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                // Returning from inside the using is fine here. ToArray runs and produces the
                // array before res is disposed on the way out.
                using (MemoryStream res = new MemoryStream())
                {
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                        {
                            // WriteTo copies the whole contents of the returned stream into res.
                            // For example, a 2048-byte image leaves res holding 2048 bytes, which
                            // ToArray then returns as a byte[2048].
                            Image_ImageData(sessionContext).WriteTo(res);
                        });

                    // ToArray allocates a new array sized to exactly the bytes written, so the
                    // caller never shares res's internal buffer. If the delegate wrote nothing,
                    // the result is an empty array, not null.
                    return res.ToArray();
                }
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads the image format as a raw int from Image_Format's one-argument overload. The
        /// starting 0 stands only until the delegate assigns a value.
        /// </summary>
        public virtual int GetImageFormat(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                int value = 0;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        value = Image_Format(sessionContext);
                    });

                return value;
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// ImageFormat is passed as a plain int to the two-argument Image_Format overload. No
        /// mapping or validation happens at this level.
        /// </summary>
        public virtual void SetImageFormat(string ConsumerID, int ImageFormat)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        Image_Format(sessionContext, ImageFormat);
                    });
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Empty is only the starting value and is returned only if the delegate does not assign
        /// one. It is not a reading from the device.
        /// </summary>
        public virtual ImageMemoryStatus GetImageMemoryStatus(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                ImageMemoryStatus value = ImageMemoryStatus.Empty;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        value = Image_MemoryStatus(sessionContext);
                    });

                return value;
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads the image tag string from the one-argument Image_ImageTagData overload. Null is
        /// only the starting value and is replaced by whatever the helper returns.
        /// </summary>
        public virtual string GetImageTagData(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                string value = null;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        value = Image_ImageTagData(sessionContext);
                    });

                return value;
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Forwards ImageTagData exactly as received, including null or empty strings, to the
        /// two-argument Image_ImageTagData overload.
        /// </summary>
        public virtual void SetImageTagData(string ConsumerID, string ImageTagData)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        Image_ImageTagData(sessionContext, ImageTagData);
                    });
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// MapMode.Dots is only a starting value, replaced by the one-argument Image_Mode result.
        /// The mode is returned as the contract enum, not as an int.
        /// </summary>
        public virtual MapMode GetMapMode(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                MapMode value = MapMode.Dots;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        value = Image_Mode(sessionContext);
                    });

                return value;
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// The parameter shares its name with the MapMode type. Inside this method and its
        /// delegate, the simple name MapMode means the argument value, which is passed to the
        /// two-argument Image_Mode overload.
        /// </summary>
        public virtual void SetMapMode(string ConsumerID, MapMode MapMode)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        Image_Mode(sessionContext, MapMode);
                    });
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads the crop-area limit from Image_MaxCropAreas. The starting 0 is overwritten once
        /// the delegate runs.
        /// </summary>
        public virtual int GetMaxCropAreas(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                int value = 0;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        value = Image_MaxCropAreas(sessionContext);
                    });

                return value;
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads the current quality setting as an int from the one-argument Image_Quality
        /// overload.
        /// </summary>
        public virtual int GetQuality(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                int value = 0;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        value = Image_Quality(sessionContext);
                    });

                return value;
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Quality is handed unchanged to the two-argument Image_Quality overload. Whether it must
        /// match an entry of GetQualityList is not checked at this level.
        /// </summary>
        public virtual void SetQuality(string ConsumerID, int Quality)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        Image_Quality(sessionContext, Quality);
                    });
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the list of supported qualities from Image_QualityList. The QualityList created
        /// up front is only a placeholder; the delegate replaces the whole reference, so whatever
        /// Image_QualityList returns, null included, is what the caller receives.
        /// </summary>
        public virtual QualityList GetQualityList(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                QualityList value = new QualityList();

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        value = Image_QualityList(sessionContext);
                    });

                return value;
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads the estimated number of further images from Image_RemainingImagesEstimate. The
        /// starting 0 is replaced by the helper's result.
        /// </summary>
        public virtual int GetRemainingImagesEstimate(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                int value = 0;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        value = Image_RemainingImagesEstimate(sessionContext);
                    });

                return value;
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reports the auto-contrast capability from Image_Auto_Contrast. The method returns false
        /// only when the helper returns false or the starting value is left in place.
        /// </summary>
        public virtual bool GetCapAutoContrast(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                bool value = false;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        value = Image_Auto_Contrast(sessionContext);
                    });

                return value;
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reports the contrast capability as a bool from Image_CapContrast. This is separate from
        /// the contrast level itself, which GetContrast and SetContrast read and write.
        /// </summary>
        public virtual bool GetCapContrast(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                bool value = false;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        value = Image_CapContrast(sessionContext);
                    });

                return value;
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reads the current contrast level as an int from the one-argument Image_Contrast
        /// overload.
        /// </summary>
        public virtual int GetContrast(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                int value = 0;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        value = Image_Contrast(sessionContext);
                    });

                return value;
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Contrast is forwarded unchanged to the two-argument Image_Contrast overload. No range
        /// check is made at this level.
        /// </summary>
        public virtual void SetContrast(string ConsumerID, int Contrast)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        Image_Contrast(sessionContext, Contrast);
                    });
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Unlike the image properties above, this value comes from a Device_ helper rather than an
        /// Image_ one. PowerReporting.None is only the starting value until
        /// Device_CapPowerReporting assigns the real one.
        /// </summary>
        public virtual PowerReporting GetCapPowerReporting(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                PowerReporting value = PowerReporting.None;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        value = Device_CapPowerReporting(sessionContext);
                    });

                return value;
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Reports the statistics-reporting capability from Device_CapStatisticsReporting. The
        /// starting false is overwritten by the helper's result once the delegate has run.
        /// </summary>
        public virtual bool GetCapStatisticsReporting(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                bool value = false;

                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        value = Device_CapStatisticsReporting(sessionContext);
                    });

                return value;
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException{ErrorCode = (ErrorCode)CheckScannerServiceProviderBehaviorCore.Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended}, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        #endregion Device Common

        #endregion OPOS Method
    }
}
