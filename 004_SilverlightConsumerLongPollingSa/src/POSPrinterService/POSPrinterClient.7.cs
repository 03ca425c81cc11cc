namespace Silverlight_ConsumerLongPollingSample.POSPrinterService {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class POSPrinterClient : System.ServiceModel.ClientBase<POSPrinter>, POSPrinter {
        
        public event System.EventHandler<GetCapRecRotate180CompletedEventArgs> GetCapRecRotate180Completed {
            add {
                ey += value;
            }
            remove {
                ey -= value;
            }
        }
        
        public event System.EventHandler<GetCapRecStampCompletedEventArgs> GetCapRecStampCompleted {
            add {
                ez += value;
            }
            remove {
                ez -= value;
            }
        }
        
        public event System.EventHandler<GetCapRecUnderlineCompletedEventArgs> GetCapRecUnderlineCompleted {
            add {
                fa += value;
            }
            remove {
                fa -= value;
            }
        }
        
        public event System.EventHandler<GetCapRecCartridgeSensorCompletedEventArgs> GetCapRecCartridgeSensorCompleted {
            add {
                fb += value;
            }
            remove {
                fb -= value;
            }
        }
        
        public event System.EventHandler<GetCapRecColorCompletedEventArgs> GetCapRecColorCompleted {
            add {
                fc += value;
            }
            remove {
                fc -= value;
            }
        }
        
        public event System.EventHandler<GetCapRecMarkFeedCompletedEventArgs> GetCapRecMarkFeedCompleted {
            add {
                fd += value;
            }
            remove {
                fd -= value;
            }
        }
        
        public event System.EventHandler<GetCapRecPageModeCompletedEventArgs> GetCapRecPageModeCompleted {
            add {
                fe += value;
            }
            remove {
                fe -= value;
            }
        }
        
        public event System.EventHandler<GetCapRecRuledLineCompletedEventArgs> GetCapRecRuledLineCompleted {
            add {
                ff += value;
            }
            remove {
                ff -= value;
            }
        }
        
        public event System.EventHandler<GetCapSlpPresentCompletedEventArgs> GetCapSlpPresentCompleted {
            add {
                fg += value;
            }
            remove {
                fg -= value;
            }
        }
        
        public event System.EventHandler<GetCapSlpFullslipCompletedEventArgs> GetCapSlpFullslipCompleted {
            add {
                fh += value;
            }
            remove {
                fh -= value;
            }
        }

        public event System.EventHandler<GetCapSlp2ColorCompletedEventArgs> GetCapSlp2ColorCompleted {
            add {
                fi += value;
            }
            remove {
                fi -= value;
            }
        }
        
        public event System.EventHandler<GetCapSlpBarCodeCompletedEventArgs> GetCapSlpBarCodeCompleted {
            add {
                fj += value;
            }
            remove {
                fj -= value;
            }
        }
        
        public event System.EventHandler<GetCapSlpBitmapCompletedEventArgs> GetCapSlpBitmapCompleted {
            add {
                fk += value;
            }
            remove {
                fk -= value;
            }
        }
        
        public event System.EventHandler<GetCapSlpBoldCompletedEventArgs> GetCapSlpBoldCompleted {
            add {
                fl += value;
            }
            remove {
                fl -= value;
            }
        }
        
        public event System.EventHandler<GetCapSlpDhighCompletedEventArgs> GetCapSlpDhighCompleted {
            add {
                fm += value;
            }
            remove {
                fm -= value;
            }
        }
        
        public event System.EventHandler<GetCapSlpDwideCompletedEventArgs> GetCapSlpDwideCompleted {
            add {
                fn += value;
            }
            remove {
                fn -= value;
            }
        }
        
        public event System.EventHandler<GetCapSlpDwideDhighCompletedEventArgs> GetCapSlpDwideDhighCompleted {
            add {
                fo += value;
            }
            remove {
                fo -= value;
            }
        }
        
        public event System.EventHandler<GetCapSlpEmptySensorCompletedEventArgs> GetCapSlpEmptySensorCompleted {
            add {
                fp += value;
            }
            remove {
                fp -= value;
            }
        }
        
        public event System.EventHandler<GetCapSlpItalicCompletedEventArgs> GetCapSlpItalicCompleted {
            add {
                fq += value;
            }
            remove {
                fq -= value;
            }
        }
        
        public event System.EventHandler<GetCapSlpLeft90CompletedEventArgs> GetCapSlpLeft90Completed {
            add {
                fr += value;
            }
            remove {
                fr -= value;
            }
        }
        
        public event System.EventHandler<GetCapSlpNearEndSensorCompletedEventArgs> GetCapSlpNearEndSensorCompleted {
            add {
                fs += value;
            }
            remove {
                fs -= value;
            }
        }    

        public event System.EventHandler<GetCapSlpRight90CompletedEventArgs> GetCapSlpRight90Completed {
            add {
                ft += value;
            }
            remove {
                ft -= value;
            }
        }
    }
}
