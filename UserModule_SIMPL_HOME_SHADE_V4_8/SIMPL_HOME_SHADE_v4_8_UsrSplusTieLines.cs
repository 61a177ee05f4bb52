/*
 * Connects one shade's signal-level inputs and outputs to a ShadeEndpoint object held in G_EP, and
 * translates in both directions. LogosSplusInitialize builds every input, output and parameter and
 * registers the change handlers. LogosSimplSharpInitialize creates the endpoint. FunctionMain then
 * assigns the endpoint's seven callbacks, copies the parameter values into it and calls Initialise
 * last. Digital feedback edges are forwarded as 1 or 0 and analog and string feedback as current
 * values; position and tilt are re-read until they settle, so each ramp is reported once. Endpoint
 * callbacks either pulse one command output per action code or copy a value to a change output.
 */
using System;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronIO;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using Zenvatix.Ccd.SimplHost;
using Zenvatix.Ccd.SimplHomeHost.Endpoints.Shade;
namespace UserModule_SIMPL_HOME_SHADE_V4_8
{
    /// <summary>
    /// Module class whose instance owns the signal objects, the endpoint and the two ramp
    /// identifiers. Every handler below works on this shared state, so all of them depend on G_EP
    /// having been created before the first event or callback arrives.
    /// </summary>
    public class UserModuleClass_SIMPL_HOME_SHADE_V4_8 : SplusObject
    {
        
        /// <summary>
        /// Digital input slots 0 to 17, one per feedback flag. Each number is the key both for
        /// constructing its DigitalInput and for registering it in m_DigitalInputList, so the two
        /// uses must agree and each number must stay unique among the digital inputs.
        /// </summary>
        const uint POSITIONISFULLYOPENFB__DigitalInput__ = 0;
        const uint POSITIONISFULLYCLOSEDFB__DigitalInput__ = 1;
        const uint TILTISFULLYOPENFB__DigitalInput__ = 2;
        const uint TILTISFULLYCLOSEDFB__DigitalInput__ = 3;
        const uint THERMALPROTECTIONFB__DigitalInput__ = 4;
        const uint OVERCURRENTPROTECTIONFB__DigitalInput__ = 5;
        const uint TORQUEEXCEEDEDFB__DigitalInput__ = 6;
        const uint OBSTACLEDETECTEDFB__DigitalInput__ = 7;
        const uint LATCHEDOVERCURRENTFB__DigitalInput__ = 8;
        const uint MOTORCOMMUNICATIONERRORFB__DigitalInput__ = 9;
        const uint FIRMWARELOADERRORFB__DigitalInput__ = 10;
        const uint FIRMWAREUPGRADEINPROGRESSFB__DigitalInput__ = 11;
        const uint MOTORDRIVEROVERCURRENTFB__DigitalInput__ = 12;
        const uint MOTORDRIVEROVERTEMPERATUREFB__DigitalInput__ = 13;
        const uint MOTORDRIVERUNDERVOLTAGEFB__DigitalInput__ = 14;
        const uint MOTORDRIVEROVERVOLTAGEFB__DigitalInput__ = 15;
        const uint ISIDENTIFYINGFB__DigitalInput__ = 16;
        const uint REBOOTREQUIREDFB__DigitalInput__ = 17;
        /// <summary>
        /// Analog and serial inputs share one numbering. Slots 0 to 5 are the analog feedback
        /// values and 6 is the base of the ten-element error string array, which then occupies 6 to
        /// 15. An analog input added at 6 or above would therefore collide with the string inputs.
        /// </summary>
        const uint MOVEMENTSTATEFB__POUND____AnalogSerialInput__ = 0;
        const uint POSITIONFB__POUND____AnalogSerialInput__ = 1;
        const uint LASTMOVEMENTDIRECTIONFB__POUND____AnalogSerialInput__ = 2;
        const uint TILTPOSITIONFB__POUND____AnalogSerialInput__ = 3;
        const uint TILTAMOUNTFB__POUND____AnalogSerialInput__ = 4;
        const uint REBOOTSTATUSFB__POUND____AnalogSerialInput__ = 5;
        const uint ERRORMESSAGEFB__DOLLAR____AnalogSerialInput__ = 6;
        /// <summary>
        /// Digital output slots 0 to 16, one per command. The endpoint callbacks pulse these, and
        /// nothing in this class reads their values back.
        /// </summary>
        const uint OPENCOMMAND__DigitalOutput__ = 0;
        const uint CLOSECOMMAND__DigitalOutput__ = 1;
        const uint STOPCOMMAND__DigitalOutput__ = 2;
        const uint JOGOPENCOMMAND__DigitalOutput__ = 3;
        const uint JOGCLOSECOMMAND__DigitalOutput__ = 4;
        const uint TILTOPENCOMMAND__DigitalOutput__ = 5;
        const uint TILTCLOSECOMMAND__DigitalOutput__ = 6;
        const uint TILTSTOPCOMMAND__DigitalOutput__ = 7;
        const uint TILTJOGOPENCOMMAND__DigitalOutput__ = 8;
        const uint TILTJOGCLOSEDCOMMAND__DigitalOutput__ = 9;
        const uint TILTUPCOMMAND__DigitalOutput__ = 10;
        const uint TILTDOWNCOMMAND__DigitalOutput__ = 11;
        const uint TILTJOGUPCOMMAND__DigitalOutput__ = 12;
        const uint TILTJOGDOWNCOMMAND__DigitalOutput__ = 13;
        const uint STARTIDENTIFYINGCOMMAND__DigitalOutput__ = 14;
        const uint STOPIDENTIFYINGCOMMAND__DigitalOutput__ = 15;
        const uint REBOOTCOMMAND__DigitalOutput__ = 16;
        /// <summary>
        /// Analog output slots 0 to 2. They carry the position, tilt position and tilt amount
        /// values that the endpoint hands back through its change callbacks.
        /// </summary>
        const uint POSITIONCHANGED__POUND____AnalogSerialOutput__ = 0;
        const uint TILTPOSITIONCHANGED__POUND____AnalogSerialOutput__ = 1;
        const uint TILTAMOUNTCHANGED__POUND____AnalogSerialOutput__ = 2;
        /// <summary>
        /// Parameter slots 10 to 20. Each parameter is read only in FunctionMain at start-up, so a
        /// value is fixed for the endpoint once initialisation has run.
        /// </summary>
        const uint UNIQUEID__Parameter__ = 10;
        const uint FRIENDLYNAME__Parameter__ = 11;
        const uint SHADETYPE__Parameter__ = 12;
        const uint MOVEMENTDIRECTION__Parameter__ = 13;
        const uint POSITIONSTEP__Parameter__ = 14;
        const uint SUPPORTSTILT__Parameter__ = 15;
        const uint SUPPORTSTILTATANYPOSITION__Parameter__ = 16;
        const uint TILTPOSITIONSTEP__Parameter__ = 17;
        const uint TILTAMOUNTSTEP__Parameter__ = 18;
        const uint FULLYOPENTILTAMOUNT__Parameter__ = 19;
        const uint SUPPORTSREBOOT__Parameter__ = 20;
        
        /// <summary>
        /// Feedback flags from the shade. Each one has a push handler that sends 1 and a release
        /// handler that sends 0, so the endpoint follows the level of the flag on every edge.
        /// </summary>
        DigitalInput POSITIONISFULLYOPENFB;
        DigitalInput POSITIONISFULLYCLOSEDFB;
        DigitalInput TILTISFULLYOPENFB;
        DigitalInput TILTISFULLYCLOSEDFB;
        DigitalInput THERMALPROTECTIONFB;
        DigitalInput OVERCURRENTPROTECTIONFB;
        DigitalInput TORQUEEXCEEDEDFB;
        DigitalInput OBSTACLEDETECTEDFB;
        DigitalInput LATCHEDOVERCURRENTFB;
        DigitalInput MOTORCOMMUNICATIONERRORFB;
        DigitalInput FIRMWARELOADERRORFB;
        DigitalInput FIRMWAREUPGRADEINPROGRESSFB;
        DigitalInput MOTORDRIVEROVERCURRENTFB;
        DigitalInput MOTORDRIVEROVERTEMPERATUREFB;
        DigitalInput MOTORDRIVERUNDERVOLTAGEFB;
        DigitalInput MOTORDRIVEROVERVOLTAGEFB;
        DigitalInput ISIDENTIFYINGFB;
        DigitalInput REBOOTREQUIREDFB;
        /// <summary>
        /// Analog feedback values. Position and tilt position go through the settle-and-ramp loops;
        /// movement state, last movement direction, tilt amount and reboot status are forwarded
        /// directly on each change.
        /// </summary>
        AnalogInput MOVEMENTSTATEFB__POUND__;
        AnalogInput POSITIONFB__POUND__;
        AnalogInput LASTMOVEMENTDIRECTIONFB__POUND__;
        AnalogInput TILTPOSITIONFB__POUND__;
        AnalogInput TILTAMOUNTFB__POUND__;
        AnalogInput REBOOTSTATUSFB__POUND__;
        /// <summary>
        /// Ten error message inputs, indexed 1 to 10, each holding up to 100 characters. A change
        /// on any of them is forwarded together with its index so the endpoint can tell the slots
        /// apart.
        /// </summary>
        InOutArray<StringInput> ERRORMESSAGEFB__DOLLAR__;
        /// <summary>
        /// Command outputs. The endpoint callbacks drive each one high and then straight back low
        /// rather than holding it, so every output rests at 0 between requests.
        /// </summary>
        DigitalOutput OPENCOMMAND;
        DigitalOutput CLOSECOMMAND;
        DigitalOutput STOPCOMMAND;
        DigitalOutput JOGOPENCOMMAND;
        DigitalOutput JOGCLOSECOMMAND;
        DigitalOutput TILTOPENCOMMAND;
        DigitalOutput TILTCLOSECOMMAND;
        DigitalOutput TILTSTOPCOMMAND;
        DigitalOutput TILTJOGOPENCOMMAND;
        DigitalOutput TILTJOGCLOSEDCOMMAND;
        DigitalOutput TILTUPCOMMAND;
        DigitalOutput TILTDOWNCOMMAND;
        DigitalOutput TILTJOGUPCOMMAND;
        DigitalOutput TILTJOGDOWNCOMMAND;
        DigitalOutput STARTIDENTIFYINGCOMMAND;
        DigitalOutput STOPIDENTIFYINGCOMMAND;
        DigitalOutput REBOOTCOMMAND;
        /// <summary>
        /// These outputs mirror the values that the endpoint reports through PositionChanged,
        /// TiltPositionChanged and TiltAmountChanged; each is overwritten by the latest report.
        /// </summary>
        AnalogOutput POSITIONCHANGED__POUND__;
        AnalogOutput TILTPOSITIONCHANGED__POUND__;
        AnalogOutput TILTAMOUNTCHANGED__POUND__;
        /// <summary>
        /// Per-instance configuration. UNIQUEID and FRIENDLYNAME go to Initialise, and the rest go
        /// through the Set calls that FunctionMain makes before it.
        /// </summary>
        UShortParameter UNIQUEID;
        StringParameter FRIENDLYNAME;
        UShortParameter SHADETYPE;
        UShortParameter MOVEMENTDIRECTION;
        UShortParameter POSITIONSTEP;
        UShortParameter SUPPORTSTILT;
        UShortParameter SUPPORTSTILTATANYPOSITION;
        UShortParameter TILTPOSITIONSTEP;
        UShortParameter TILTAMOUNTSTEP;
        UShortParameter FULLYOPENTILTAMOUNT;
        UShortParameter SUPPORTSREBOOT;
        /// <summary>
        /// The endpoint that receives all feedback and raises the command callbacks. It is created
        /// in LogosSimplSharpInitialize, and every handler dereferences it without a null check.
        /// </summary>
        ShadeEndpoint G_EP;
        /// <summary>
        /// Identifier of the last position ramp passed to the endpoint, starting at 0. A ramp is
        /// forwarded only when GetRampInfo reports a different identifier, so each ramp reaches
        /// RampPosition once, however many change events it causes.
        /// </summary>
        uint G_POSITIONRAMPID = 0;
        /// <summary>
        /// Plays the same role as G_POSITIONRAMPID for the tilt position input. It is kept separate
        /// so that a position ramp and a tilt ramp never suppress each other.
        /// </summary>
        uint G_TILTPOSITIONRAMPID = 0;
        /// <summary>
        /// Holds the module's non-volatile structure, which has no members. It is assigned to NVRAM
        /// at the end of LogosSplusInitialize.
        /// </summary>
        SplusNVRAM _SplusNVRAM = null;
        
        /// <summary>
        /// Runs when the fully-open position flag goes high and reports 1 to the endpoint. An
        /// exception is passed to ObjectCatchHandler, and ObjectFinallyHandler always runs with the
        /// same event argument, as in every signal handler in this class.
        /// </summary>
        object POSITIONISFULLYOPENFB_OnPush_7 ( Object __EventInfo__ )
        { 
            // The event info is always the SignalEventArgs of the input that fired. The cast
            // result is kept because the finally block needs it again.
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                // SplusThreadStartCode is called before any other work, as in every signal event
                // handler here, and it receives the same event argument that the finally block
                // later passes back.
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 272;
                G_EP . UpdatePositionIsFullyOpen ( (ushort)( 1 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            // Every signal event handler returns this; nothing in this class uses the returned
            // value.
            return this;
            
        }
        
    /// <summary>
    /// Counterpart of the push handler: when the fully-open flag drops, the endpoint is sent 0. A
    /// shade between its limits therefore has neither fully-open nor fully-closed set, provided
    /// both flags have released.
    /// </summary>
    object POSITIONISFULLYOPENFB_OnRelease_8 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 277;
                G_EP . UpdatePositionIsFullyOpen ( (ushort)( 0 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Sends 1 for the fully-closed position flag. It is independent of the fully-open handler, so
    /// if both inputs were high the endpoint would receive both as 1.
    /// </summary>
    object POSITIONISFULLYCLOSEDFB_OnPush_9 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 282;
                G_EP . UpdatePositionIsFullyClosed ( (ushort)( 1 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Sends 0 when the fully-closed flag drops, clearing the state that the push handler set.
    /// </summary>
    object POSITIONISFULLYCLOSEDFB_OnRelease_10 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 287;
                G_EP . UpdatePositionIsFullyClosed ( (ushort)( 0 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Reports that the tilt has reached fully open. This is separate from the tilt position
    /// analog, which has its own loop handler further down.
    /// </summary>
    object TILTISFULLYOPENFB_OnPush_11 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 292;
                G_EP . UpdateTiltIsFullyOpen ( (ushort)( 1 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Sends 0 when the tilt fully-open flag releases.
    /// </summary>
    object TILTISFULLYOPENFB_OnRelease_12 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 297;
                G_EP . UpdateTiltIsFullyOpen ( (ushort)( 0 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Reports tilt fully closed as 1 on the rising edge of its input.
    /// </summary>
    object TILTISFULLYCLOSEDFB_OnPush_13 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 302;
                G_EP . UpdateTiltIsFullyClosed ( (ushort)( 1 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Sends 0 when the tilt fully-closed flag releases.
    /// </summary>
    object TILTISFULLYCLOSEDFB_OnRelease_14 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 307;
                G_EP . UpdateTiltIsFullyClosed ( (ushort)( 0 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Forwards the thermal protection fault as 1 while the input is high. The module only relays
    /// the fault and does not stop or block any command output because of it.
    /// </summary>
    object THERMALPROTECTIONFB_OnPush_15 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 312;
                G_EP . UpdateThermalProtection ( (ushort)( 1 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Clears thermal protection with 0 when the input drops.
    /// </summary>
    object THERMALPROTECTIONFB_OnRelease_16 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 317;
                G_EP . UpdateThermalProtection ( (ushort)( 0 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Forwards the overcurrent protection fault as 1 on the rising edge.
    /// </summary>
    object OVERCURRENTPROTECTIONFB_OnPush_17 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 322;
                G_EP . UpdateOvercurrentProtection ( (ushort)( 1 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Clears overcurrent protection with 0 on the falling edge.
    /// </summary>
    object OVERCURRENTPROTECTIONFB_OnRelease_18 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 327;
                G_EP . UpdateOvercurrentProtection ( (ushort)( 0 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Forwards torque exceeded as 1. Like the other faults, it has no effect on the command
    /// outputs in this class.
    /// </summary>
    object TORQUEEXCEEDEDFB_OnPush_19 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 332;
                G_EP . UpdateTorqueExceeded ( (ushort)( 1 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Clears torque exceeded with 0 when the input releases.
    /// </summary>
    object TORQUEEXCEEDEDFB_OnRelease_20 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 337;
                G_EP . UpdateTorqueExceeded ( (ushort)( 0 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Forwards obstacle detected as 1 on the rising edge.
    /// </summary>
    object OBSTACLEDETECTEDFB_OnPush_21 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 342;
                G_EP . UpdateObstacleDetected ( (ushort)( 1 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Clears obstacle detected with 0 on the falling edge.
    /// </summary>
    object OBSTACLEDETECTEDFB_OnRelease_22 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 347;
                G_EP . UpdateObstacleDetected ( (ushort)( 0 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Forwards latched overcurrent as 1. The flag's level is whatever the input holds; this
    /// handler only reports the edge it sees.
    /// </summary>
    object LATCHEDOVERCURRENTFB_OnPush_23 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 352;
                G_EP . UpdateLatchedOvercurrent ( (ushort)( 1 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Sends 0 for latched overcurrent once the input itself drops; nothing here resets the input.
    /// </summary>
    object LATCHEDOVERCURRENTFB_OnRelease_24 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 357;
                G_EP . UpdateLatchedOvercurrent ( (ushort)( 0 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Forwards a motor communication error as 1 on the rising edge.
    /// </summary>
    object MOTORCOMMUNICATIONERRORFB_OnPush_25 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 362;
                G_EP . UpdateMotorCommunicationError ( (ushort)( 1 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Clears the motor communication error with 0 on the falling edge.
    /// </summary>
    object MOTORCOMMUNICATIONERRORFB_OnRelease_26 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 367;
                G_EP . UpdateMotorCommunicationError ( (ushort)( 0 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Forwards a firmware load error as 1.
    /// </summary>
    object FIRMWARELOADERRORFB_OnPush_27 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 372;
                G_EP . UpdateFirmwareLoadError ( (ushort)( 1 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Clears the firmware load error with 0 when the input drops.
    /// </summary>
    object FIRMWARELOADERRORFB_OnRelease_28 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 377;
                G_EP . UpdateFirmwareLoadError ( (ushort)( 0 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Reports 1 while a firmware upgrade is in progress. Command callbacks still pulse outputs
    /// during this time, because nothing here checks this flag.
    /// </summary>
    object FIRMWAREUPGRADEINPROGRESSFB_OnPush_29 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 382;
                G_EP . UpdateFirmwareUpgradeInProgress ( (ushort)( 1 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Reports 0 when the firmware-upgrade-in-progress input drops.
    /// </summary>
    object FIRMWAREUPGRADEINPROGRESSFB_OnRelease_30 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 387;
                G_EP . UpdateFirmwareUpgradeInProgress ( (ushort)( 0 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Forwards motor driver overcurrent as 1 on the rising edge.
    /// </summary>
    object MOTORDRIVEROVERCURRENTFB_OnPush_31 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 392;
                G_EP . UpdateMotorDriverOvercurrent ( (ushort)( 1 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Clears motor driver overcurrent with 0 on the falling edge.
    /// </summary>
    object MOTORDRIVEROVERCURRENTFB_OnRelease_32 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 397;
                G_EP . UpdateMotorDriverOvercurrent ( (ushort)( 0 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Forwards motor driver over-temperature as 1 on the rising edge.
    /// </summary>
    object MOTORDRIVEROVERTEMPERATUREFB_OnPush_33 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 402;
                G_EP . UpdateMotorDriverOvertemperature ( (ushort)( 1 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Clears motor driver over-temperature with 0 on the falling edge.
    /// </summary>
    object MOTORDRIVEROVERTEMPERATUREFB_OnRelease_34 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 407;
                G_EP . UpdateMotorDriverOvertemperature ( (ushort)( 0 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Forwards motor driver undervoltage as 1 on the rising edge.
    /// </summary>
    object MOTORDRIVERUNDERVOLTAGEFB_OnPush_35 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 412;
                G_EP . UpdateMotorDriverUndervoltage ( (ushort)( 1 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Clears motor driver undervoltage with 0 on the falling edge.
    /// </summary>
    object MOTORDRIVERUNDERVOLTAGEFB_OnRelease_36 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 417;
                G_EP . UpdateMotorDriverUndervoltage ( (ushort)( 0 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Forwards motor driver overvoltage as 1 on the rising edge.
    /// </summary>
    object MOTORDRIVEROVERVOLTAGEFB_OnPush_37 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 422;
                G_EP . UpdateMotorDriverOvervoltage ( (ushort)( 1 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Clears motor driver overvoltage with 0 on the falling edge.
    /// </summary>
    object MOTORDRIVEROVERVOLTAGEFB_OnRelease_38 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 427;
                G_EP . UpdateMotorDriverOvervoltage ( (ushort)( 0 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Reports the identifying state as 1. This is feedback only: the start and stop identifying
    /// pulses are sent by ONIDENTIFYINGTRIGGERED, and the two are not linked in this class.
    /// </summary>
    object ISIDENTIFYINGFB_OnPush_39 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 432;
                G_EP . UpdateIsIdentifying ( (ushort)( 1 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Reports 0 when the identifying feedback drops.
    /// </summary>
    object ISIDENTIFYINGFB_OnRelease_40 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 437;
                G_EP . UpdateIsIdentifying ( (ushort)( 0 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Reports that a reboot is required. This flag is separate from the REBOOTSTATUSFB__POUND__
    /// analog value and from the REBOOTCOMMAND pulse.
    /// </summary>
    object REBOOTREQUIREDFB_OnPush_41 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 442;
                G_EP . UpdateRebootRequired ( (ushort)( 1 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Clears reboot required with 0 when the input drops.
    /// </summary>
    object REBOOTREQUIREDFB_OnRelease_42 ( Object __EventInfo__ )
        { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
                
                
                __context__.SourceCodeLine = 447;
                G_EP . UpdateRebootRequired ( (ushort)( 0 )) ; 
                
            }
            catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// Called by the endpoint through MovementTriggered with an action code. Codes 0 to 4 each
    /// pulse one movement output; any other value, including the tilt codes 5 to 13, changes
    /// nothing. There is no catch block, so an exception leaves this method and reaches the
    /// endpoint that called it.
    /// </summary>
    public void ONMOVEMENTTRIGGERED ( ushort ACTION )
    { 
        try
        {
            // Delegate callbacks start their context with SplusSimplSharpDelegateThreadStartCode
            // instead of the signal-event form, because they are not tied to a signal, and their
            // finally calls ObjectFinallyHandler with no argument.
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 452;
            switch ( ACTION )
                { 
                    // Example: ACTION 0 sets OPENCOMMAND to 1 and immediately back to 0, a single
                    // pulse. Every case ends with its output low, so each repeated request starts
                    // again from 0 and gives a fresh rising edge.
                    case ( 0 ) : 
                        
                        {
                        __context__.SourceCodeLine = 456;
                        OPENCOMMAND  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 457;
                        OPENCOMMAND  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 458;
                        break ; 
                        } 
                        
                    // Code 1 pulses CLOSECOMMAND the same way, high then low.
                    case ( 1 ) : 
                        
                        {
                        __context__.SourceCodeLine = 462;
                        CLOSECOMMAND  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 463;
                        CLOSECOMMAND  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 464;
                        break ; 
                        } 
                        
                    // Code 2 pulses STOPCOMMAND. No other output is touched, so any output that is
                    // mid-pulse elsewhere is not affected.
                    case ( 2 ) : 
                        
                        {
                        __context__.SourceCodeLine = 468;
                        STOPCOMMAND  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 469;
                        STOPCOMMAND  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 470;
                        break ; 
                        } 
                        
                    // Code 3 pulses JOGOPENCOMMAND.
                    case ( 3 ) : 
                        
                        {
                        __context__.SourceCodeLine = 474;
                        JOGOPENCOMMAND  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 475;
                        JOGOPENCOMMAND  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 476;
                        break ; 
                        } 
                        
                    // Code 4 pulses JOGCLOSECOMMAND; it is the last code this method handles.
                    case ( 4 ) : 
                        
                        {
                        __context__.SourceCodeLine = 480;
                        JOGCLOSECOMMAND  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 481;
                        JOGCLOSECOMMAND  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 482;
                        break ; 
                        } 
                    
                } 
            
            
        }
        finally { ObjectFinallyHandler( ); }
        }
        
    /// <summary>
    /// Called through TiltMovementTriggered. Its codes 5 to 13 continue the numbering used by
    /// ONMOVEMENTTRIGGERED, so each action code maps to exactly one output across both methods.
    /// Values outside 5 to 13 do nothing, and any exception goes back to the endpoint.
    /// </summary>
    public void ONTILTMOVEMENTTRIGGERED ( ushort ACTION )
    { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 489;
            switch ( ACTION )
                { 
                    // Code 5 pulses TILTOPENCOMMAND high then low.
                    case ( 5 ) : 
                        
                        {
                        __context__.SourceCodeLine = 493;
                        TILTOPENCOMMAND  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 494;
                        TILTOPENCOMMAND  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 495;
                        break ; 
                        } 
                        
                    // Code 6 pulses TILTCLOSECOMMAND.
                    case ( 6 ) : 
                        
                        {
                        __context__.SourceCodeLine = 499;
                        TILTCLOSECOMMAND  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 500;
                        TILTCLOSECOMMAND  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 501;
                        break ; 
                        } 
                        
                    // Code 7 pulses TILTSTOPCOMMAND.
                    case ( 7 ) : 
                        
                        {
                        __context__.SourceCodeLine = 505;
                        TILTSTOPCOMMAND  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 506;
                        TILTSTOPCOMMAND  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 507;
                        break ; 
                        } 
                        
                    // Code 8 pulses TILTJOGOPENCOMMAND.
                    case ( 8 ) : 
                        
                        {
                        __context__.SourceCodeLine = 511;
                        TILTJOGOPENCOMMAND  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 512;
                        TILTJOGOPENCOMMAND  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 513;
                        break ; 
                        } 
                        
                    // Code 9 pulses TILTJOGCLOSEDCOMMAND.
                    case ( 9 ) : 
                        
                        {
                        __context__.SourceCodeLine = 517;
                        TILTJOGCLOSEDCOMMAND  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 518;
                        TILTJOGCLOSEDCOMMAND  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 519;
                        break ; 
                        } 
                        
                    // Codes 10 to 13 drive a second set of up, down and jog outputs that sits
                    // alongside the open and close set; code 10 pulses TILTUPCOMMAND.
                    case ( 10 ) : 
                        
                        {
                        __context__.SourceCodeLine = 523;
                        TILTUPCOMMAND  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 524;
                        TILTUPCOMMAND  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 525;
                        break ; 
                        } 
                        
                    // Code 11 pulses TILTDOWNCOMMAND.
                    case ( 11 ) : 
                        
                        {
                        __context__.SourceCodeLine = 529;
                        TILTDOWNCOMMAND  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 530;
                        TILTDOWNCOMMAND  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 531;
                        break ; 
                        } 
                        
                    // Code 12 pulses TILTJOGUPCOMMAND.
                    case ( 12 ) : 
                        
                        {
                        __context__.SourceCodeLine = 535;
                        TILTJOGUPCOMMAND  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 536;
                        TILTJOGUPCOMMAND  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 537;
                        break ; 
                        } 
                        
                    // Code 13 pulses TILTJOGDOWNCOMMAND; it is the highest code this method
                    // handles.
                    case ( 13 ) : 
                        
                        {
                        __context__.SourceCodeLine = 541;
                        TILTJOGDOWNCOMMAND  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 542;
                        TILTJOGDOWNCOMMAND  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 543;
                        break ; 
                        } 
                    
                } 
            
            
        }
        finally { ObjectFinallyHandler( ); }
        }
        
    /// <summary>
    /// Called through IdentifyingTriggered. Only 31 and 32 have an effect, each pulsing its own
    /// output; every other code is ignored, and an exception propagates to the caller.
    /// </summary>
    public void ONIDENTIFYINGTRIGGERED ( ushort ACTION )
    { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 550;
            switch ( ACTION )
                { 
                    // Code 31 pulses STARTIDENTIFYINGCOMMAND high then low.
                    case ( 31 ) : 
                        
                        {
                        __context__.SourceCodeLine = 554;
                        STARTIDENTIFYINGCOMMAND  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 555;
                        STARTIDENTIFYINGCOMMAND  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 556;
                        break ; 
                        } 
                        
                    // Code 32 pulses STOPIDENTIFYINGCOMMAND high then low.
                    case ( 32 ) : 
                        
                        {
                        __context__.SourceCodeLine = 560;
                        STOPIDENTIFYINGCOMMAND  .Value = (ushort) ( 1 ) ; 
                        __context__.SourceCodeLine = 561;
                        STOPIDENTIFYINGCOMMAND  .Value = (ushort) ( 0 ) ; 
                        __context__.SourceCodeLine = 562;
                        break ; 
                        } 
                    
                } 
            
            
        }
        finally { ObjectFinallyHandler( ); }
        }
        
    /// <summary>
    /// Called through RebootTriggered, where only code 33 pulses REBOOTCOMMAND. SUPPORTSREBOOT is
    /// given to the endpoint at start-up, but this method does not check it itself.
    /// </summary>
    public void ONREBOOTTRIGGERED ( ushort ACTION )
    { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 569;
            if ( ACTION == 33 ) 
                { 
                __context__.SourceCodeLine = 573;
                REBOOTCOMMAND  .Value = (ushort) ( 1 ) ; 
                __context__.SourceCodeLine = 574;
                REBOOTCOMMAND  .Value = (ushort) ( 0 ) ; 
                __context__.SourceCodeLine = 575;
                } 
            
            
        }
        finally { ObjectFinallyHandler( ); }
        }
        
    /// <summary>
    /// Called through PositionChanged. The value is written to POSITIONCHANGED__POUND__ exactly as
    /// given, anywhere in 0 to 65535, with no scaling or clamping here.
    /// </summary>
    public void ONPOSITIONCHANGED ( ushort POSITION )
    { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 582;
            POSITIONCHANGED__POUND__  .Value = (ushort) ( POSITION ) ; 
            
            
        }
        finally { ObjectFinallyHandler( ); }
        }
        
    /// <summary>
    /// Called through TiltPositionChanged and copies the value to TILTPOSITIONCHANGED__POUND__
    /// without change.
    /// </summary>
    public void ONTILTPOSITIONCHANGED ( ushort POSITION )
    { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 587;
            TILTPOSITIONCHANGED__POUND__  .Value = (ushort) ( POSITION ) ; 
            
            
        }
        finally { ObjectFinallyHandler( ); }
        }
        
    /// <summary>
    /// Called through TiltAmountChanged and copies the value to TILTAMOUNTCHANGED__POUND__ without
    /// change.
    /// </summary>
    public void ONTILTAMOUNTCHANGED ( ushort AMOUNT )
    { 
        try
        {
            SplusExecutionContext __context__ = SplusSimplSharpDelegateThreadStartCode();
            
            __context__.SourceCodeLine = 592;
            TILTAMOUNTCHANGED__POUND__  .Value = (ushort) ( AMOUNT ) ; 
            
            
        }
        finally { ObjectFinallyHandler( ); }
        }
        
    /// <summary>
    /// Forwards the movement state value on every change, with no filtering, settling or ramp
    /// handling.
    /// </summary>
    object MOVEMENTSTATEFB__POUND___OnChange_0 ( Object __EventInfo__ )
    { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            
            
            __context__.SourceCodeLine = 192;
            G_EP . UpdateMovementState ( (ushort)( MOVEMENTSTATEFB__POUND__.UshortValue )) ; 
            
            
        }
        catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
    /// <summary>
    /// Handles position feedback. While a ramp runs it forwards the ramp once per ramp identifier;
    /// otherwise it forwards the current value. It keeps looping while the input changes, so the
    /// endpoint ends up with the latest value. It is registered with the wrapper flag set to true,
    /// unlike the single-pass handlers.
    /// </summary>
    object POSITIONFB__POUND___OnChange_1 ( Object __EventInfo__ )
    { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            
            // VPOSITION holds the value read at the start of each pass. The loop ends only when
            // the input still equals it after the delay.
            ushort VPOSITION = 0;
            RAMP_INFO VRAMPINFO;
            VRAMPINFO  = new RAMP_INFO ( ) ;
            // PopulateDefaults fills VRAMPINFO before any GetRampInfo call writes into it.
            VRAMPINFO .PopulateDefaults();
            
            
            
            __context__.SourceCodeLine = 200;
            do 
                { 
                __context__.SourceCodeLine = 202;
                VPOSITION = (ushort) ( POSITIONFB__POUND__  .UshortValue ) ; 
                __context__.SourceCodeLine = 203;
                // While a ramp is running, the ramp's target and time are forwarded instead of the
                // moving value, so the endpoint is not sent every intermediate step.
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( IsRamping( POSITIONFB__POUND__ ) == 1 ) ) ) 
                    { 
                    __context__.SourceCodeLine = 205;
                    GetRampInfo ( POSITIONFB__POUND__ , ref VRAMPINFO ) ; 
                    __context__.SourceCodeLine = 206;
                    // Example: a ramp with identifier 7 starts while G_POSITIONRAMPID is 0. The
                    // first pass stores 7 and calls RampPosition once, and later passes during the
                    // same ramp see 7 again and send nothing.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VRAMPINFO . rampIdentifier != G_POSITIONRAMPID ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 208;
                        G_POSITIONRAMPID = (uint) ( VRAMPINFO.rampIdentifier ) ; 
                        __context__.SourceCodeLine = 209;
                        // The target and transition time come from GetRampInfo; the two remaining
                        // arguments are always 1 and 0.
                        G_EP . RampPosition ( VRAMPINFO.rampTargetValue , VRAMPINFO.rampTransitionTime , (uint)( 1 ) , (uint)( 0 ) ) ; 
                        } 
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 214;
                    // When no ramp is running, the current value is sent. This also covers the
                    // value left at the end of a ramp, on the first pass after IsRamping stops
                    // returning 1.
                    G_EP . UpdatePosition ( (ushort)( POSITIONFB__POUND__.UshortValue )) ; 
                    }
                
                __context__.SourceCodeLine = 216;
                // Waits before re-reading so that a value still moving is caught. Example: 20 is
                // sent, the input becomes 35 during the delay, the check fails, and the next pass
                // sends 35; the loop exits after a pass in which the value stays the same.
                Functions.Delay (  (int) ( 10 ) ) ; 
                }
            while (!(Functions.TestForTrue  ( ( Functions.BoolToInt ( VPOSITION == POSITIONFB__POUND__ .UshortValue ) ) ) )); 
            
            
        }
        catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Tilt position counterpart of the position handler. It has the same loop and settle rule but uses
/// G_TILTPOSITIONRAMPID, RampTiltPosition and UpdateTiltPosition, and it is also registered with
/// the wrapper flag true.
/// </summary>
object TILTPOSITIONFB__POUND___OnChange_3 ( Object __EventInfo__ )
    { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            
            ushort VPOSITION = 0;
            RAMP_INFO VRAMPINFO;
            VRAMPINFO  = new RAMP_INFO ( ) ;
            // The ramp info is reset to defaults before the loop, as in the position handler.
            VRAMPINFO .PopulateDefaults();
            
            
            
            __context__.SourceCodeLine = 231;
            do 
                { 
                __context__.SourceCodeLine = 233;
                VPOSITION = (ushort) ( TILTPOSITIONFB__POUND__  .UshortValue ) ; 
                __context__.SourceCodeLine = 234;
                // During a tilt ramp only the ramp's target and time go to the endpoint, not each
                // step.
                if ( Functions.TestForTrue  ( Functions.BoolToInt ( IsRamping( TILTPOSITIONFB__POUND__ ) == 1 ) ) ) 
                    { 
                    __context__.SourceCodeLine = 236;
                    GetRampInfo ( TILTPOSITIONFB__POUND__ , ref VRAMPINFO ) ; 
                    __context__.SourceCodeLine = 237;
                    // A tilt ramp is forwarded only when its identifier differs from the stored
                    // one. Example: the stored value is 3 and a new ramp reports 4, so 4 is stored
                    // and RampTiltPosition runs once.
                    if ( Functions.TestForTrue  ( ( Functions.BoolToInt (VRAMPINFO . rampIdentifier != G_TILTPOSITIONRAMPID ))  ) ) 
                        { 
                        __context__.SourceCodeLine = 239;
                        G_TILTPOSITIONRAMPID = (uint) ( VRAMPINFO.rampIdentifier ) ; 
                        __context__.SourceCodeLine = 240;
                        G_EP . RampTiltPosition ( VRAMPINFO.rampTargetValue , VRAMPINFO.rampTransitionTime , (uint)( 1 ) , (uint)( 0 ) ) ; 
                        } 
                    
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 245;
                    // With no ramp running, the tilt value present on this pass is sent.
                    G_EP . UpdateTiltPosition ( (ushort)( TILTPOSITIONFB__POUND__.UshortValue )) ; 
                    }
                
                __context__.SourceCodeLine = 247;
                // The same delay-and-recheck as for position: a tilt change arriving during the
                // delay causes another pass.
                Functions.Delay (  (int) ( 10 ) ) ; 
                }
            while (!(Functions.TestForTrue  ( ( Functions.BoolToInt ( VPOSITION == TILTPOSITIONFB__POUND__ .UshortValue ) ) ) )); 
            
            
        }
        catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Forwards the last movement direction value on each change, once and with no loop.
/// </summary>
object LASTMOVEMENTDIRECTIONFB__POUND___OnChange_2 ( Object __EventInfo__ )
    { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            
            
            __context__.SourceCodeLine = 223;
            G_EP . UpdateLastMovementDirection ( (ushort)( LASTMOVEMENTDIRECTIONFB__POUND__.UshortValue )) ; 
            
            
        }
        catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    

    
/// <summary>
/// Forwards the tilt amount value directly. Unlike tilt position, it has no ramp handling.
/// </summary>
object TILTAMOUNTFB__POUND___OnChange_4 ( Object __EventInfo__ )
    { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            
            
            __context__.SourceCodeLine = 254;
            G_EP . UpdateTiltAmount ( (ushort)( TILTAMOUNTFB__POUND__.UshortValue )) ; 
            
            
        }
        catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    

    
/// <summary>
/// Forwards the reboot status value on each change.
/// </summary>
object REBOOTSTATUSFB__POUND___OnChange_5 ( Object __EventInfo__ )
    { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            
            
            __context__.SourceCodeLine = 259;
            G_EP . UpdateRebootStatus ( (ushort)( REBOOTSTATUSFB__POUND__.UshortValue )) ; 
            
            
        }
        catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    

    
/// <summary>
/// Forwards one error string together with the index of the array element that changed.
/// </summary>
object ERRORMESSAGEFB__DOLLAR___OnChange_6 ( Object __EventInfo__ )
    { 
        SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
        try
        {
            SplusExecutionContext __context__ = SplusThreadStartCode( __SignalEventArg__);
            
            ushort VINDEX = 0;
            
            
            __context__.SourceCodeLine = 266;
            // GetLastModifiedArrayIndex gives the 1-based index of the changed element, which
            // matches the i+1 indexing used when the array was built. Example: a message on the
            // third input gives VINDEX 3 and reads ERRORMESSAGEFB__DOLLAR__[3].
            VINDEX = (ushort) ( Functions.GetLastModifiedArrayIndex( __SignalEventArg__ ) ) ; 
            __context__.SourceCodeLine = 267;
            // The text is read from the input when the handler runs, not taken from the event, so
            // if the input has changed again in the meantime, the newer text is sent.
            G_EP . UpdateErrorMessage ( (ushort)( VINDEX ) , ERRORMESSAGEFB__DOLLAR__[ VINDEX ].ToString() ) ; 
            
            
        }
        catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
        finally { ObjectFinallyHandler( __SignalEventArg__ ); }
        return this;
        
    }
    
/// <summary>
/// Runs once at start-up. It wires the seven endpoint callbacks, copies each parameter into the
/// endpoint and only then calls Initialise, so the configuration and the handlers are in place when
/// initialisation runs. An exception stops the remaining steps and is passed to ObjectCatchHandler.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
        try
        {
            SplusExecutionContext __context__ = SplusFunctionMainStartCode();
            
            
            __context__.SourceCodeLine = 601;
            // Each SPlusIntegerDelegate wraps one of the callback methods above. A callback left
            // unassigned would mean that kind of request never reaches the outputs.
            G_EP . MovementTriggered = new SPlusIntegerDelegate ( ONMOVEMENTTRIGGERED ) ; 
            __context__.SourceCodeLine = 602;
            G_EP . TiltMovementTriggered = new SPlusIntegerDelegate ( ONTILTMOVEMENTTRIGGERED ) ; 
            __context__.SourceCodeLine = 603;
            G_EP . IdentifyingTriggered = new SPlusIntegerDelegate ( ONIDENTIFYINGTRIGGERED ) ; 
            __context__.SourceCodeLine = 604;
            G_EP . RebootTriggered = new SPlusIntegerDelegate ( ONREBOOTTRIGGERED ) ; 
            __context__.SourceCodeLine = 605;
            G_EP . PositionChanged = new SPlusIntegerDelegate ( ONPOSITIONCHANGED ) ; 
            __context__.SourceCodeLine = 606;
            G_EP . TiltPositionChanged = new SPlusIntegerDelegate ( ONTILTPOSITIONCHANGED ) ; 
            __context__.SourceCodeLine = 607;
            G_EP . TiltAmountChanged = new SPlusIntegerDelegate ( ONTILTAMOUNTCHANGED ) ; 
            __context__.SourceCodeLine = 609;
            // Parameter values are passed exactly as read. No range check happens here, so any
            // limits on type, direction, steps or flags are left to the endpoint.
            G_EP . SetType ( (ushort)( SHADETYPE.Value )) ; 
            __context__.SourceCodeLine = 610;
            G_EP . SetMovementDirection ( (ushort)( MOVEMENTDIRECTION.Value )) ; 
            __context__.SourceCodeLine = 611;
            G_EP . SetPositionStep ( (ushort)( POSITIONSTEP.Value )) ; 
            __context__.SourceCodeLine = 612;
            // The tilt-related settings are sent whatever the value of SUPPORTSTILT; this method
            // does not skip any of them.
            G_EP . SetSupportsTilt ( (ushort)( SUPPORTSTILT.Value )) ; 
            __context__.SourceCodeLine = 613;
            G_EP . SetSupportsTiltAtAnyPosition ( (ushort)( SUPPORTSTILTATANYPOSITION.Value )) ; 
            __context__.SourceCodeLine = 614;
            G_EP . SetTiltPositionStep ( (ushort)( TILTPOSITIONSTEP.Value )) ; 
            __context__.SourceCodeLine = 615;
            G_EP . SetTiltAmountStep ( (ushort)( TILTAMOUNTSTEP  .Value ) ) ; 
            __context__.SourceCodeLine = 616;
            G_EP . SetFullyOpenTiltAmount ( (ushort)( FULLYOPENTILTAMOUNT  .Value ) ) ; 
            __context__.SourceCodeLine = 617;
            // SUPPORTSREBOOT is the last setting sent before Initialise.
            G_EP . SetSupportsReboot ( (ushort)( SUPPORTSREBOOT  .Value ) ) ; 
            // Initialise is called last, through the AEndpoint type, with UNIQUEID, the literal
            // string "4.8", the friendly name converted to a SimplSharpString and this instance's
            // symbol name.
            __context__.SourceCodeLine = 618;
            ((AEndpoint) G_EP ) . Initialise ( UNIQUEID.Value , (SimplSharpString)"4.8" , ((CrestronString)FRIENDLYNAME).ToSimplSharpString() , GetSymbolInstanceName( ).ToString() ) ; 
            
            
        }
        catch ( Exception e ) { ObjectCatchHandler ( e ) ; }
        finally { ObjectFinallyHandler( ); }
        // Returns the object it was given, unchanged.
        return __obj__;
        
    }
    
/// <summary>
/// Builds every signal and parameter object, registers each under its slot number and attaches the
/// handlers. Each list is keyed by slot number, so every number must appear only once per list.
/// </summary>
public override void LogosSplusInitialize ( )
    {
        // The NVRAM structure is created first and handed to NVRAM only at the end of this method.
        _SplusNVRAM = new SplusNVRAM( this );
        
        // Each digital input is built with its slot number and then registered under the same
        // number, so that an incoming signal on that slot resolves to this object.
        POSITIONISFULLYOPENFB = new DigitalInput( POSITIONISFULLYOPENFB__DigitalInput__, this );
        m_DigitalInputList.Add( POSITIONISFULLYOPENFB__DigitalInput__, POSITIONISFULLYOPENFB );
        
        POSITIONISFULLYCLOSEDFB = new DigitalInput( POSITIONISFULLYCLOSEDFB__DigitalInput__, this );
        m_DigitalInputList.Add( POSITIONISFULLYCLOSEDFB__DigitalInput__, POSITIONISFULLYCLOSEDFB );
        
        TILTISFULLYOPENFB = new DigitalInput( TILTISFULLYOPENFB__DigitalInput__, this );
        m_DigitalInputList.Add( TILTISFULLYOPENFB__DigitalInput__, TILTISFULLYOPENFB );
        
        TILTISFULLYCLOSEDFB = new DigitalInput( TILTISFULLYCLOSEDFB__DigitalInput__, this );
        m_DigitalInputList.Add( TILTISFULLYCLOSEDFB__DigitalInput__, TILTISFULLYCLOSEDFB );
        
        THERMALPROTECTIONFB = new DigitalInput( THERMALPROTECTIONFB__DigitalInput__, this );
        m_DigitalInputList.Add( THERMALPROTECTIONFB__DigitalInput__, THERMALPROTECTIONFB );
        
        OVERCURRENTPROTECTIONFB = new DigitalInput( OVERCURRENTPROTECTIONFB__DigitalInput__, this );
        m_DigitalInputList.Add( OVERCURRENTPROTECTIONFB__DigitalInput__, OVERCURRENTPROTECTIONFB );
        
        TORQUEEXCEEDEDFB = new DigitalInput( TORQUEEXCEEDEDFB__DigitalInput__, this );
        m_DigitalInputList.Add( TORQUEEXCEEDEDFB__DigitalInput__, TORQUEEXCEEDEDFB );
        
        OBSTACLEDETECTEDFB = new DigitalInput( OBSTACLEDETECTEDFB__DigitalInput__, this );
        m_DigitalInputList.Add( OBSTACLEDETECTEDFB__DigitalInput__, OBSTACLEDETECTEDFB );
        
        LATCHEDOVERCURRENTFB = new DigitalInput( LATCHEDOVERCURRENTFB__DigitalInput__, this );
        m_DigitalInputList.Add( LATCHEDOVERCURRENTFB__DigitalInput__, LATCHEDOVERCURRENTFB );
        
        MOTORCOMMUNICATIONERRORFB = new DigitalInput( MOTORCOMMUNICATIONERRORFB__DigitalInput__, this );
        m_DigitalInputList.Add( MOTORCOMMUNICATIONERRORFB__DigitalInput__, MOTORCOMMUNICATIONERRORFB );
        
        FIRMWARELOADERRORFB = new DigitalInput( FIRMWARELOADERRORFB__DigitalInput__, this );
        m_DigitalInputList.Add( FIRMWARELOADERRORFB__DigitalInput__, FIRMWARELOADERRORFB );
        
        FIRMWAREUPGRADEINPROGRESSFB = new DigitalInput( FIRMWAREUPGRADEINPROGRESSFB__DigitalInput__, this );
        m_DigitalInputList.Add( FIRMWAREUPGRADEINPROGRESSFB__DigitalInput__, FIRMWAREUPGRADEINPROGRESSFB );
        
        MOTORDRIVEROVERCURRENTFB = new DigitalInput( MOTORDRIVEROVERCURRENTFB__DigitalInput__, this );
        m_DigitalInputList.Add( MOTORDRIVEROVERCURRENTFB__DigitalInput__, MOTORDRIVEROVERCURRENTFB );
        
        MOTORDRIVEROVERTEMPERATUREFB = new DigitalInput( MOTORDRIVEROVERTEMPERATUREFB__DigitalInput__, this );
        m_DigitalInputList.Add( MOTORDRIVEROVERTEMPERATUREFB__DigitalInput__, MOTORDRIVEROVERTEMPERATUREFB );
        
        MOTORDRIVERUNDERVOLTAGEFB = new DigitalInput( MOTORDRIVERUNDERVOLTAGEFB__DigitalInput__, this );
        m_DigitalInputList.Add( MOTORDRIVERUNDERVOLTAGEFB__DigitalInput__, MOTORDRIVERUNDERVOLTAGEFB );
        
        MOTORDRIVEROVERVOLTAGEFB = new DigitalInput( MOTORDRIVEROVERVOLTAGEFB__DigitalInput__, this );
        m_DigitalInputList.Add( MOTORDRIVEROVERVOLTAGEFB__DigitalInput__, MOTORDRIVEROVERVOLTAGEFB );
        
        ISIDENTIFYINGFB = new DigitalInput( ISIDENTIFYINGFB__DigitalInput__, this );
        m_DigitalInputList.Add( ISIDENTIFYINGFB__DigitalInput__, ISIDENTIFYINGFB );
        
        REBOOTREQUIREDFB = new DigitalInput( REBOOTREQUIREDFB__DigitalInput__, this );
        m_DigitalInputList.Add( REBOOTREQUIREDFB__DigitalInput__, REBOOTREQUIREDFB );
        
        // Command outputs are registered the same way. The callbacks write to the fields directly,
        // so the field and the registered object must be the same instance.
        OPENCOMMAND = new DigitalOutput( OPENCOMMAND__DigitalOutput__, this );
        m_DigitalOutputList.Add( OPENCOMMAND__DigitalOutput__, OPENCOMMAND );
        
        CLOSECOMMAND = new DigitalOutput( CLOSECOMMAND__DigitalOutput__, this );
        m_DigitalOutputList.Add( CLOSECOMMAND__DigitalOutput__, CLOSECOMMAND );
        
        STOPCOMMAND = new DigitalOutput( STOPCOMMAND__DigitalOutput__, this );
        m_DigitalOutputList.Add( STOPCOMMAND__DigitalOutput__, STOPCOMMAND );
        
        JOGOPENCOMMAND = new DigitalOutput( JOGOPENCOMMAND__DigitalOutput__, this );
        m_DigitalOutputList.Add( JOGOPENCOMMAND__DigitalOutput__, JOGOPENCOMMAND );
        
        JOGCLOSECOMMAND = new DigitalOutput( JOGCLOSECOMMAND__DigitalOutput__, this );
        m_DigitalOutputList.Add( JOGCLOSECOMMAND__DigitalOutput__, JOGCLOSECOMMAND );
        
        TILTOPENCOMMAND = new DigitalOutput( TILTOPENCOMMAND__DigitalOutput__, this );
        m_DigitalOutputList.Add( TILTOPENCOMMAND__DigitalOutput__, TILTOPENCOMMAND );
        
        TILTCLOSECOMMAND = new DigitalOutput( TILTCLOSECOMMAND__DigitalOutput__, this );
        m_DigitalOutputList.Add( TILTCLOSECOMMAND__DigitalOutput__, TILTCLOSECOMMAND );
        
        TILTSTOPCOMMAND = new DigitalOutput( TILTSTOPCOMMAND__DigitalOutput__, this );
        m_DigitalOutputList.Add( TILTSTOPCOMMAND__DigitalOutput__, TILTSTOPCOMMAND );
        
        TILTJOGOPENCOMMAND = new DigitalOutput( TILTJOGOPENCOMMAND__DigitalOutput__, this );
        m_DigitalOutputList.Add( TILTJOGOPENCOMMAND__DigitalOutput__, TILTJOGOPENCOMMAND );
        
        TILTJOGCLOSEDCOMMAND = new DigitalOutput( TILTJOGCLOSEDCOMMAND__DigitalOutput__, this );
        m_DigitalOutputList.Add( TILTJOGCLOSEDCOMMAND__DigitalOutput__, TILTJOGCLOSEDCOMMAND );
        
        TILTUPCOMMAND = new DigitalOutput( TILTUPCOMMAND__DigitalOutput__, this );
        m_DigitalOutputList.Add( TILTUPCOMMAND__DigitalOutput__, TILTUPCOMMAND );
        
        TILTDOWNCOMMAND = new DigitalOutput( TILTDOWNCOMMAND__DigitalOutput__, this );
        m_DigitalOutputList.Add( TILTDOWNCOMMAND__DigitalOutput__, TILTDOWNCOMMAND );
        
        TILTJOGUPCOMMAND = new DigitalOutput( TILTJOGUPCOMMAND__DigitalOutput__, this );
        m_DigitalOutputList.Add( TILTJOGUPCOMMAND__DigitalOutput__, TILTJOGUPCOMMAND );
        
        TILTJOGDOWNCOMMAND = new DigitalOutput( TILTJOGDOWNCOMMAND__DigitalOutput__, this );
        m_DigitalOutputList.Add( TILTJOGDOWNCOMMAND__DigitalOutput__, TILTJOGDOWNCOMMAND );
        
        STARTIDENTIFYINGCOMMAND = new DigitalOutput( STARTIDENTIFYINGCOMMAND__DigitalOutput__, this );
        m_DigitalOutputList.Add( STARTIDENTIFYINGCOMMAND__DigitalOutput__, STARTIDENTIFYINGCOMMAND );
        
        STOPIDENTIFYINGCOMMAND = new DigitalOutput( STOPIDENTIFYINGCOMMAND__DigitalOutput__, this );
        m_DigitalOutputList.Add( STOPIDENTIFYINGCOMMAND__DigitalOutput__, STOPIDENTIFYINGCOMMAND );
        
        REBOOTCOMMAND = new DigitalOutput( REBOOTCOMMAND__DigitalOutput__, this );
        m_DigitalOutputList.Add( REBOOTCOMMAND__DigitalOutput__, REBOOTCOMMAND );
        
        // Analog inputs use slots 0 to 5, below the error string block that starts at 6.
        MOVEMENTSTATEFB__POUND__ = new AnalogInput( MOVEMENTSTATEFB__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( MOVEMENTSTATEFB__POUND____AnalogSerialInput__, MOVEMENTSTATEFB__POUND__ );
        
        POSITIONFB__POUND__ = new AnalogInput( POSITIONFB__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( POSITIONFB__POUND____AnalogSerialInput__, POSITIONFB__POUND__ );
        
        LASTMOVEMENTDIRECTIONFB__POUND__ = new AnalogInput( LASTMOVEMENTDIRECTIONFB__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( LASTMOVEMENTDIRECTIONFB__POUND____AnalogSerialInput__, LASTMOVEMENTDIRECTIONFB__POUND__ );
        
        TILTPOSITIONFB__POUND__ = new AnalogInput( TILTPOSITIONFB__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( TILTPOSITIONFB__POUND____AnalogSerialInput__, TILTPOSITIONFB__POUND__ );
        
        TILTAMOUNTFB__POUND__ = new AnalogInput( TILTAMOUNTFB__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( TILTAMOUNTFB__POUND____AnalogSerialInput__, TILTAMOUNTFB__POUND__ );
        
        REBOOTSTATUSFB__POUND__ = new AnalogInput( REBOOTSTATUSFB__POUND____AnalogSerialInput__, this );
        m_AnalogInputList.Add( REBOOTSTATUSFB__POUND____AnalogSerialInput__, REBOOTSTATUSFB__POUND__ );
        
        // The three analog outputs that the change callbacks write to.
        POSITIONCHANGED__POUND__ = new AnalogOutput( POSITIONCHANGED__POUND____AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( POSITIONCHANGED__POUND____AnalogSerialOutput__, POSITIONCHANGED__POUND__ );
        
        TILTPOSITIONCHANGED__POUND__ = new AnalogOutput( TILTPOSITIONCHANGED__POUND____AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( TILTPOSITIONCHANGED__POUND____AnalogSerialOutput__, TILTPOSITIONCHANGED__POUND__ );
        
        TILTAMOUNTCHANGED__POUND__ = new AnalogOutput( TILTAMOUNTCHANGED__POUND____AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( TILTAMOUNTCHANGED__POUND____AnalogSerialOutput__, TILTAMOUNTCHANGED__POUND__ );
        
        // The array has ten elements, used at indices 1 to 10. Example: i = 0 builds element 1 on
        // input 6 and i = 9 builds element 10 on input 15; each element is limited to 100
        // characters and is given 6 as the array's base number.
        ERRORMESSAGEFB__DOLLAR__ = new InOutArray<StringInput>( 10, this );
        for( uint i = 0; i < 10; i++ )
        {
            ERRORMESSAGEFB__DOLLAR__[i+1] = new StringInput( ERRORMESSAGEFB__DOLLAR____AnalogSerialInput__ + i, ERRORMESSAGEFB__DOLLAR____AnalogSerialInput__, 100, this );
            m_StringInputList.Add( ERRORMESSAGEFB__DOLLAR____AnalogSerialInput__ + i, ERRORMESSAGEFB__DOLLAR__[i+1] );
        }
        
        // Parameters are registered under slots 10 to 20, with FRIENDLYNAME as the only string
        // parameter and the rest as ushort parameters.
        UNIQUEID = new UShortParameter( UNIQUEID__Parameter__, this );
        m_ParameterList.Add( UNIQUEID__Parameter__, UNIQUEID );
        
        SHADETYPE = new UShortParameter( SHADETYPE__Parameter__, this );
        m_ParameterList.Add( SHADETYPE__Parameter__, SHADETYPE );
        
        MOVEMENTDIRECTION = new UShortParameter( MOVEMENTDIRECTION__Parameter__, this );
        m_ParameterList.Add( MOVEMENTDIRECTION__Parameter__, MOVEMENTDIRECTION );
        
        POSITIONSTEP = new UShortParameter( POSITIONSTEP__Parameter__, this );
        m_ParameterList.Add( POSITIONSTEP__Parameter__, POSITIONSTEP );
        
        SUPPORTSTILT = new UShortParameter( SUPPORTSTILT__Parameter__, this );
        m_ParameterList.Add( SUPPORTSTILT__Parameter__, SUPPORTSTILT );
        
        SUPPORTSTILTATANYPOSITION = new UShortParameter( SUPPORTSTILTATANYPOSITION__Parameter__, this );
        m_ParameterList.Add( SUPPORTSTILTATANYPOSITION__Parameter__, SUPPORTSTILTATANYPOSITION );
        
        TILTPOSITIONSTEP = new UShortParameter( TILTPOSITIONSTEP__Parameter__, this );
        m_ParameterList.Add( TILTPOSITIONSTEP__Parameter__, TILTPOSITIONSTEP );
        
        TILTAMOUNTSTEP = new UShortParameter( TILTAMOUNTSTEP__Parameter__, this );
        m_ParameterList.Add( TILTAMOUNTSTEP__Parameter__, TILTAMOUNTSTEP );
        
        FULLYOPENTILTAMOUNT = new UShortParameter( FULLYOPENTILTAMOUNT__Parameter__, this );
        m_ParameterList.Add( FULLYOPENTILTAMOUNT__Parameter__, FULLYOPENTILTAMOUNT );
        
        SUPPORTSREBOOT = new UShortParameter( SUPPORTSREBOOT__Parameter__, this );
        m_ParameterList.Add( SUPPORTSREBOOT__Parameter__, SUPPORTSREBOOT );
        
        FRIENDLYNAME = new StringParameter( FRIENDLYNAME__Parameter__, this );
        m_ParameterList.Add( FRIENDLYNAME__Parameter__, FRIENDLYNAME );
        
        
        // Analog change handlers. Only the position and tilt position handlers are registered with
        // the flag set to true, and they are the two that loop with Delay.
        MOVEMENTSTATEFB__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( MOVEMENTSTATEFB__POUND___OnChange_0, false ) );
        POSITIONFB__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( POSITIONFB__POUND___OnChange_1, true ) );
        LASTMOVEMENTDIRECTIONFB__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( LASTMOVEMENTDIRECTIONFB__POUND___OnChange_2, false ) );
        TILTPOSITIONFB__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( TILTPOSITIONFB__POUND___OnChange_3, true ) );
        TILTAMOUNTFB__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( TILTAMOUNTFB__POUND___OnChange_4, false ) );
        REBOOTSTATUSFB__POUND__.OnAnalogChange.Add( new InputChangeHandlerWrapper( REBOOTSTATUSFB__POUND___OnChange_5, false ) );
        // All ten error inputs share one handler, which finds the element that changed through
        // GetLastModifiedArrayIndex.
        for( uint i = 0; i < 10; i++ )
            ERRORMESSAGEFB__DOLLAR__[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( ERRORMESSAGEFB__DOLLAR___OnChange_6, false ) );
        
        // Each feedback flag gets both a push and a release handler, so the endpoint is updated on
        // both edges.
        POSITIONISFULLYOPENFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( POSITIONISFULLYOPENFB_OnPush_7, false ) );
        POSITIONISFULLYOPENFB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( POSITIONISFULLYOPENFB_OnRelease_8, false ) );
        POSITIONISFULLYCLOSEDFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( POSITIONISFULLYCLOSEDFB_OnPush_9, false ) );
        POSITIONISFULLYCLOSEDFB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( POSITIONISFULLYCLOSEDFB_OnRelease_10, false ) );
        TILTISFULLYOPENFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( TILTISFULLYOPENFB_OnPush_11, false ) );
        TILTISFULLYOPENFB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( TILTISFULLYOPENFB_OnRelease_12, false ) );
        TILTISFULLYCLOSEDFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( TILTISFULLYCLOSEDFB_OnPush_13, false ) );
        TILTISFULLYCLOSEDFB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( TILTISFULLYCLOSEDFB_OnRelease_14, false ) );
        THERMALPROTECTIONFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( THERMALPROTECTIONFB_OnPush_15, false ) );
        THERMALPROTECTIONFB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( THERMALPROTECTIONFB_OnRelease_16, false ) );
        OVERCURRENTPROTECTIONFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( OVERCURRENTPROTECTIONFB_OnPush_17, false ) );
        OVERCURRENTPROTECTIONFB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( OVERCURRENTPROTECTIONFB_OnRelease_18, false ) );
        TORQUEEXCEEDEDFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( TORQUEEXCEEDEDFB_OnPush_19, false ) );
        TORQUEEXCEEDEDFB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( TORQUEEXCEEDEDFB_OnRelease_20, false ) );
        OBSTACLEDETECTEDFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( OBSTACLEDETECTEDFB_OnPush_21, false ) );
        OBSTACLEDETECTEDFB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( OBSTACLEDETECTEDFB_OnRelease_22, false ) );
        LATCHEDOVERCURRENTFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( LATCHEDOVERCURRENTFB_OnPush_23, false ) );
        LATCHEDOVERCURRENTFB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( LATCHEDOVERCURRENTFB_OnRelease_24, false ) );
        MOTORCOMMUNICATIONERRORFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( MOTORCOMMUNICATIONERRORFB_OnPush_25, false ) );
        MOTORCOMMUNICATIONERRORFB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( MOTORCOMMUNICATIONERRORFB_OnRelease_26, false ) );
        FIRMWARELOADERRORFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( FIRMWARELOADERRORFB_OnPush_27, false ) );
        FIRMWARELOADERRORFB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( FIRMWARELOADERRORFB_OnRelease_28, false ) );
        FIRMWAREUPGRADEINPROGRESSFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( FIRMWAREUPGRADEINPROGRESSFB_OnPush_29, false ) );
        FIRMWAREUPGRADEINPROGRESSFB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( FIRMWAREUPGRADEINPROGRESSFB_OnRelease_30, false ) );
        MOTORDRIVEROVERCURRENTFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( MOTORDRIVEROVERCURRENTFB_OnPush_31, false ) );
        MOTORDRIVEROVERCURRENTFB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( MOTORDRIVEROVERCURRENTFB_OnRelease_32, false ) );
        MOTORDRIVEROVERTEMPERATUREFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( MOTORDRIVEROVERTEMPERATUREFB_OnPush_33, false ) );
        MOTORDRIVEROVERTEMPERATUREFB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( MOTORDRIVEROVERTEMPERATUREFB_OnRelease_34, false ) );
        MOTORDRIVERUNDERVOLTAGEFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( MOTORDRIVERUNDERVOLTAGEFB_OnPush_35, false ) );
        MOTORDRIVERUNDERVOLTAGEFB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( MOTORDRIVERUNDERVOLTAGEFB_OnRelease_36, false ) );
        MOTORDRIVEROVERVOLTAGEFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( MOTORDRIVEROVERVOLTAGEFB_OnPush_37, false ) );
        MOTORDRIVEROVERVOLTAGEFB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( MOTORDRIVEROVERVOLTAGEFB_OnRelease_38, false ) );
        ISIDENTIFYINGFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( ISIDENTIFYINGFB_OnPush_39, false ) );
        ISIDENTIFYINGFB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( ISIDENTIFYINGFB_OnRelease_40, false ) );
        REBOOTREQUIREDFB.OnDigitalPush.Add( new InputChangeHandlerWrapper( REBOOTREQUIREDFB_OnPush_41, false ) );
        REBOOTREQUIREDFB.OnDigitalRelease.Add( new InputChangeHandlerWrapper( REBOOTREQUIREDFB_OnRelease_42, false ) );
        
        // Fills the attribute list of the NVRAM structure, which has no members, before it is
        // assigned.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        // NVRAM is assigned last, after every signal and handler exists.
        NVRAM = _SplusNVRAM;
        
    }
    
/// <summary>
/// Creates the endpoint used by every handler and by FunctionMain; nothing else in this class
/// assigns G_EP.
/// </summary>
public override void LogosSimplSharpInitialize()
    {
        G_EP = new ShadeEndpoint();
    }
    
/// <summary>
/// The constructor passes the instance name, reference ID and string encoding straight to the base
/// class; all setup happens in the initialise methods.
/// </summary>
public UserModuleClass_SIMPL_HOME_SHADE_V4_8 ( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
/// <summary>
/// Returns 1 for a null reference and 0 otherwise, giving an integer in place of a bool.
/// </summary>
public int IsNull( object obj )
    {
        return (obj == null) ? 1 : 0;
    }
    
/// <summary>
/// Because it is static, this lock is a single object shared by every instance of the module class.
/// </summary>
static CCriticalSection g_criticalSection = new CCriticalSection();
    
    /// <summary>
    /// The non-volatile structure declares no fields, so there is no persistent state beyond what
    /// the base class holds.
    /// </summary>
    [SplusStructAttribute(-1, true, false)]
    public class SplusNVRAM : SplusStructureBase
    {
        
        public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
        
        
    }
    
    /// <summary>
    /// Wraps CEvent so that Reset, Set and Wait return 1 or 0 instead of a bool. Wait passes its
    /// timeout in milliseconds straight through.
    /// </summary>
    public class __CEvent__ : CEvent
    {
        public __CEvent__() {}
        public void Close() { base.Close(); }
        public int Reset() { return base.Reset() ? 1 : 0; }
        public int Set() { return base.Set() ? 1 : 0; }
        public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
    }
    
    /// <summary>
    /// Wraps CMutex so that WaitForMutex returns 1 or 0 instead of a bool; Close and ReleaseMutex
    /// simply call the base class.
    /// </summary>
    public class __CMutex__ : CMutex
    {
        public __CMutex__() {}
        public void Close() { base.Close(); }
        public void ReleaseMutex() { base.ReleaseMutex(); }
        public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
    }
    
}
}
