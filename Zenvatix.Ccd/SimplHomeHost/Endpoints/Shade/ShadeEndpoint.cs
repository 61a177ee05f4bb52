/*
 * Tracks one motorised shade and relays its state both ways. SIMPL+ calls the public ushort
 * methods. The Set methods only store capability settings; Initialise sends them to the core as a
 * ShadeInfoMessage. Each Update method stores its value
 * through the matching internal setter and sends it at once on the object returned by
 * ultaCcd.Endpoints.Manager(): booleans through SendBinaryState and numbers through
 * SendIntegerValue. In the other direction, UpdateActionTrigger and UpdateIntegerValue map incoming indexes onto seven
 * delegates and skip any that are unset. Every send carries InstanceId and UniqueId, the latter
 * set by Initialise in AEndpoint.
 */
using Zenvatix.Ccd.SimplProtocol.Enums;
using Zenvatix.Ccd.SimplProtocol.Messages;
using Zenvatix.ProtobufLight;

using Zenvatix.Ccd.SimplHome.Devices;

using Zenvatix.Ccd.SimplHost;

namespace Zenvatix.Ccd.SimplHomeHost.Endpoints.Shade
{
    /// <summary>
    /// It reports itself as a master endpoint and is tagged ShadeEndpoint in EndpointHash.
    /// </summary>
    public class ShadeEndpoint : AChildEndpoint, IActionUpdateable, IIntegerUpdateable
    {
        /// <summary>
        /// Command callbacks are fed from UpdateActionTrigger, and the argument is the triggering
        /// index itself.
        /// </summary>
        private SPlusIntegerDelegate movementTriggered;
        private SPlusIntegerDelegate tiltMovementTriggered;
        private SPlusIntegerDelegate identifyingTriggered;
        private SPlusIntegerDelegate rebootTriggered;

        /// <summary>
        /// Value callbacks are fed from UpdateIntegerValue, with the incoming value narrowed to
        /// ushort.
        /// </summary>
        private SPlusIntegerDelegate positionChanged;
        private SPlusIntegerDelegate tiltPositionChanged;
        private SPlusIntegerDelegate tiltAmountChanged;

        /// <summary>
        /// Status flags. Each has an Update method that sets it from a ushort, where only 1 means
        /// true, and then sends it as a binary state.
        /// </summary>
        private bool isFullyOpen;
        private bool isFullyClosed;
        private bool tiltIsFullyOpen;
        private bool tiltIsFullyClosed;
        /// <summary>
        /// These protection and fault flags are reported the same way and have no effect on any
        /// other field.
        /// </summary>
        private bool thermalProtection;
        private bool overcurrentProtection;
        private bool torqueExceeded;
        private bool obstacleDetected;
        private bool latchedOvercurrent;
        private bool motorCommunicationError;
        private bool firmwareLoadError;
        private bool firmwareUpgradeInProgress;
        private bool motorDriverOvercurrent;
        private bool motorDriverOvertemperature;
        private bool motorDriverUndervoltage;
        private bool motorDriverOvervoltage;
        private bool isIdentifying;

        #region private Values

        /// <summary>
        /// Movement and position values that have Update methods are sent as integers whenever they
        /// change.
        /// </summary>
        private uint movementState;

        private uint type;

        private uint movementDirection;

        private uint position;

        private uint lastMovementDirection;

        /// <summary>
        /// Step sizes, tilt support, fully-open tilt amount and reboot support are written only by
        /// the public Set methods and reach the core in the ShadeInfoMessage sent on Initialise.
        /// </summary>
        private uint positionStep;

        private bool supportsTilt;

        private bool supportsTiltAtAnyPosition;

        private uint tiltPosition;

        private uint tiltPositionStep;

        private uint tiltAmount;

        private uint tiltAmountStep;

        private uint fullyOpenTiltAmount;

        private bool supportsReboot;

        /// <summary>
        /// The reboot status is a number sent as an integer, while rebootRequired is sent as a
        /// binary state.
        /// </summary>
        private uint rebootStatus;

        private bool rebootRequired;

        /// <summary>
        /// Ten error-message slots, addressed 1 to 10 from SIMPL+ and stored at slot minus one.
        /// </summary>
        internal string[] errorMessages = new string[10];

        #endregion

        #region C# Properties

        /// <summary>
        /// Fills every slot with an empty string, so no slot is null before its first update.
        /// </summary>
        public ShadeEndpoint()
        {
            for (int i = 0; i < errorMessages.Length; i++)
            {
                errorMessages[i] = string.Empty;
            }
        }

        /// <summary>
        /// Each delegate may stay null, because SafeInvokeInteger skips unset ones.
        /// </summary>
        public SPlusIntegerDelegate MovementTriggered { get => movementTriggered; set => movementTriggered = value; }
        public SPlusIntegerDelegate TiltMovementTriggered { get => tiltMovementTriggered; set => tiltMovementTriggered = value; }
        public SPlusIntegerDelegate IdentifyingTriggered { get => identifyingTriggered; set => identifyingTriggered = value; }
        public SPlusIntegerDelegate RebootTriggered { get => rebootTriggered; set => rebootTriggered = value; }
        public SPlusIntegerDelegate PositionChanged { get => positionChanged; set => positionChanged = value; }
        public SPlusIntegerDelegate TiltPositionChanged { get => tiltPositionChanged; set => tiltPositionChanged = value; }
        public SPlusIntegerDelegate TiltAmountChanged { get => tiltAmountChanged; set => tiltAmountChanged = value; }

        internal override EndpointType EndpointType()
        {
            return Zenvatix.Ccd.SimplProtocol.Enums.EndpointType.ShadeEndpoint;
        }

        /// <summary>
        /// Overrides the AEndpoint default of false.
        /// </summary>
        internal override bool IsMasterEndpoint()
        {
            return true;
        }

        /// <summary>
        /// The capabilities stored by the Set methods, sent to the core on Initialise.
        /// </summary>
        internal override MessageBase GetInfoMessage()
        {
            return new ShadeInfoMessage
            {
                Type = GetShadeType(),
                MovementDirection = GetMovementDirection(),
                PositionStep = GetPositionStep(),
                SupportsTilt = GetSupportsTilt(),
                SupportsTiltAtAnyPosition = GetSupportsTiltAtAnyPosition(),
                TiltPositionStep = GetTiltPositionStep(),
                TiltAmountStep = GetTiltAmountStep(),
                FullyOpenTiltAmount = GetFullyOpenTiltAmount(),
                SupportsReboot = GetSupportsReboot()
            };
        }

        /// <summary>
        /// The internal getters and setters below only read or write a field. Setting a value never
        /// sends it; only the public Update methods do both.
        /// </summary>
        internal bool GetIsFullyOpen()
        {
            return isFullyOpen;
        }

        internal void SetIsFullyOpen(bool isFullyOpen)
        {
            this.isFullyOpen = isFullyOpen;
        }

        internal bool GetIsFullyClosed()
        {
            return isFullyClosed;
        }

        internal void SetIsFullyClosed(bool isFullyClosed)
        {
            this.isFullyClosed = isFullyClosed;
        }

        internal bool GetTiltIsFullyOpen()
        {
            return tiltIsFullyOpen;
        }

        internal void SetTiltIsFullyOpen(bool tiltIsFullyOpen)
        {
            this.tiltIsFullyOpen = tiltIsFullyOpen;
        }

        internal bool GetTiltIsFullyClosed()
        {
            return tiltIsFullyClosed;
        }

        internal void SetTiltIsFullyClosed(bool tiltIsFullyClosed)
        {
            this.tiltIsFullyClosed = tiltIsFullyClosed;
        }

        internal bool GetThermalProtection()
        {
            return thermalProtection;
        }

        internal void SetThermalProtection(bool thermalProtection)
        {
            this.thermalProtection = thermalProtection;
        }

        internal bool GetOvercurrentProtection()
        {
            return overcurrentProtection;
        }

        internal void SetOvercurrentProtection(bool overcurrentProtection)
        {
            this.overcurrentProtection = overcurrentProtection;
        }

        internal bool GetTorqueExceeded()
        {
            return torqueExceeded;
        }

        internal void SetTorqueExceeded(bool torqueExceeded)
        {
            this.torqueExceeded = torqueExceeded;
        }

        internal bool GetObstacleDetected()
        {
            return obstacleDetected;
        }

        internal void SetObstacleDetected(bool obstacleDetected)
        {
            this.obstacleDetected = obstacleDetected;
        }

        internal bool GetLatchedOvercurrent()
        {
            return latchedOvercurrent;
        }

        internal void SetLatchedOvercurrent(bool latchedOvercurrent)
        {
            this.latchedOvercurrent = latchedOvercurrent;
        }

        internal bool GetMotorCommunicationError()
        {
            return motorCommunicationError;
        }

        internal void SetMotorCommunicationError(bool motorCommunicationError)
        {
            this.motorCommunicationError = motorCommunicationError;
        }

        internal bool GetFirmwareLoadError()
        {
            return firmwareLoadError;
        }

        internal void SetFirmwareLoadError(bool firmwareLoadError)
        {
            this.firmwareLoadError = firmwareLoadError;
        }

        internal bool GetFirmwareUpgradeInProgress()
        {
            return firmwareUpgradeInProgress;
        }

        internal void SetFirmwareUpgradeInProgress(bool firmwareUpgradeInProgress)
        {
            this.firmwareUpgradeInProgress = firmwareUpgradeInProgress;
        }

        internal bool GetMotorDriverOvercurrent()
        {
            return motorDriverOvercurrent;
        }

        internal void SetMotorDriverOvercurrent(bool motorDriverOvercurrent)
        {
            this.motorDriverOvercurrent = motorDriverOvercurrent;
        }

        internal bool GetMotorDriverOvertemperature()
        {
            return motorDriverOvertemperature;
        }

        internal void SetMotorDriverOvertemperature(bool motorDriverOvertemperature)
        {
            this.motorDriverOvertemperature = motorDriverOvertemperature;
        }

        internal bool GetMotorDriverUndervoltage()
        {
            return motorDriverUndervoltage;
        }

        internal void SetMotorDriverUndervoltage(bool motorDriverUndervoltage)
        {
            this.motorDriverUndervoltage = motorDriverUndervoltage;
        }

        internal bool GetMotorDriverOvervoltage()
        {
            return motorDriverOvervoltage;
        }

        internal void SetMotorDriverOvervoltage(bool motorDriverOvervoltage)
        {
            this.motorDriverOvervoltage = motorDriverOvervoltage;
        }

        internal bool GetIsIdentifying()
        {
            return isIdentifying;
        }

        internal void SetIsIdentifying(bool isIdentifying)
        {
            this.isIdentifying = isIdentifying;
        }

        internal uint GetMovementState()
        {
            return movementState;
        }

        /// <summary>
        /// Only stores the value; UpdateMovementState is the path that also sends it.
        /// </summary>
        internal void SetMovementState(uint movementState)
        {
            this.movementState = movementState;
        }

        /// <summary>
        /// Returns the stored shade type value as a uint.
        /// </summary>
        internal uint GetShadeType()
        {
            return type;
        }

        internal void SetType(uint type)
        {
            this.type = type;
        }

        internal uint GetMovementDirection()
        {
            return movementDirection;
        }

        internal void SetMovementDirection(uint movementDirection)
        {
            this.movementDirection = movementDirection;
        }

        internal uint GetPosition()
        {
            return position;
        }

        internal void SetPosition(uint position)
        {
            this.position = position;
        }

        internal uint GetLastMovementDirection()
        {
            return lastMovementDirection;
        }

        internal void SetLastMovementDirection(uint lastMovementDirection)
        {
            this.lastMovementDirection = lastMovementDirection;
        }

        internal uint GetPositionStep()
        {
            return positionStep;
        }

        internal void SetPositionStep(uint positionStep)
        {
            this.positionStep = positionStep;
        }

        internal bool GetSupportsTilt()
        {
            return supportsTilt;
        }

        internal void SetSupportsTilt(bool supportsTilt)
        {
            this.supportsTilt = supportsTilt;
        }

        internal bool GetSupportsTiltAtAnyPosition()
        {
            return supportsTiltAtAnyPosition;
        }

        internal void SetSupportsTiltAtAnyPosition(bool supportsTiltAtAnyPosition)
        {
            this.supportsTiltAtAnyPosition = supportsTiltAtAnyPosition;
        }

        internal uint GetTiltPosition()
        {
            return tiltPosition;
        }

        internal void SetTiltPosition(uint tiltPosition)
        {
            this.tiltPosition = tiltPosition;
        }

        internal uint GetTiltPositionStep()
        {
            return tiltPositionStep;
        }

        internal void SetTiltPositionStep(uint tiltPositionStep)
        {
            this.tiltPositionStep = tiltPositionStep;
        }

        internal uint GetTiltAmount()
        {
            return tiltAmount;
        }

        internal void SetTiltAmount(uint tiltAmount)
        {
            this.tiltAmount = tiltAmount;
        }

        internal uint GetTiltAmountStep()
        {
            return tiltAmountStep;
        }

        internal void SetTiltAmountStep(uint tiltAmountStep)
        {
            this.tiltAmountStep = tiltAmountStep;
        }

        internal uint GetFullyOpenTiltAmount()
        {
            return fullyOpenTiltAmount;
        }

        internal void SetFullyOpenTiltAmount(uint fullyOpenTiltAmount)
        {
            this.fullyOpenTiltAmount = fullyOpenTiltAmount;
        }

        internal bool GetSupportsReboot()
        {
            return supportsReboot;
        }

        internal void SetSupportsReboot(bool supportsReboot)
        {
            this.supportsReboot = supportsReboot;
        }

        internal uint GetRebootStatus()
        {
            return rebootStatus;
        }

        internal void SetRebootStatus(uint rebootStatus)
        {
            this.rebootStatus = rebootStatus;
        }

        internal bool GetRebootRequired()
        {
            return rebootRequired;
        }

        internal void SetRebootRequired(bool rebootRequired)
        {
            this.rebootRequired = rebootRequired;
        }

        #endregion
        #region SIMPL+ Methods

        /// <summary>
        /// The cast to uint selects the internal overload. Passing type as a ushort would resolve
        /// to this same method and recurse without end.
        /// </summary>
        public void SetType(ushort type)
        {
            SetType((uint)type);
        }

        /// <summary>
        /// This method only stores the direction; nothing is sent.
        /// </summary>
        public void SetMovementDirection(ushort direction)
        {
            SetMovementDirection((uint)direction);
        }

        /// <summary>
        /// The (uint) cast selects the internal overload, as in SetType, and the step is stored
        /// without being sent.
        /// </summary>
        public void SetPositionStep(ushort step)
        {
            SetPositionStep((uint)step);
        }

        /// <summary>
        /// Only exactly 1 counts as true, so 0, 2 or any other value stores false. The bool
        /// argument selects the internal overload.
        /// </summary>
        public void SetSupportsTilt(ushort isSupported)
        {
            SetSupportsTilt(isSupported == 1);
        }

        /// <summary>
        /// This uses the same 1-only test as SetSupportsTilt, and the result is stored without
        /// being sent.
        /// </summary>
        public void SetSupportsTiltAtAnyPosition(ushort isSupported)
        {
            SetSupportsTiltAtAnyPosition(isSupported == 1);
        }

        public void SetTiltPositionStep(ushort step)
        {
            SetTiltPositionStep((uint)step);
        }

        public void SetTiltAmountStep(ushort step)
        {
            SetTiltAmountStep((uint)step);
        }

        /// <summary>
        /// This value is stored only, and the tilt updates do not read it.
        /// </summary>
        public void SetFullyOpenTiltAmount(ushort amount)
        {
            SetFullyOpenTiltAmount((uint)amount);
        }

        /// <summary>
        /// This uses the same 1-only test. Reboot requests still reach RebootTriggered whatever
        /// this flag holds.
        /// </summary>
        public void SetSupportsReboot(ushort isSupported)
        {
            SetSupportsReboot(isSupported == 1);
        }

        /// <summary>
        /// Sent as an integer under MODE_SEND_MOVEMENT_STATE.
        /// </summary>
        public void UpdateMovementState(ushort state)
        {
            SetMovementState(state);
            SendIntegerValue(Modes.MODE_COMMAND.MODE_SEND_MOVEMENT_STATE, GetMovementState());
        }

        /// <summary>
        /// Sent as an integer under MODE_SEND_POSITION, the same id that RampPosition uses.
        /// </summary>
        public void UpdatePosition(ushort position)
        {
            SetPosition(position);
            SendIntegerValue(Modes.MODE_COMMAND.MODE_SEND_POSITION, GetPosition());
        }

        /// <summary>
        /// Nothing is stored; the ramp request goes straight out. target is cut to 16 bits, so -1
        /// goes out as 65535. isAbsolute and isRampEnd are true only when they equal exactly 1.
        /// </summary>
        public void RampPosition(int target, uint time, uint isAbsolute, uint isRampEnd)
        {
            ultaCcd.Endpoints.Manager().SendRcbValue(InstanceId,
                                        UniqueId,
                                        (uint)Modes.MODE_COMMAND.MODE_SEND_POSITION,
                                        (ushort)target,
                                        time,
                                        isAbsolute == 1,
                                        isRampEnd == 1);
        }

        /// <summary>
        /// Stored and then sent as an integer under its own signal id.
        /// </summary>
        public void UpdateLastMovementDirection(ushort direction)
        {
            SetLastMovementDirection(direction);
            SendIntegerValue(Modes.MODE_COMMAND.MODE_SEND_LAST_MOVEMENT_DIRECTION, GetLastMovementDirection());
        }

        /// <summary>
        /// Sent as a binary state. An argument of 1 sends true, and anything else sends false.
        /// </summary>
        public void UpdatePositionIsFullyOpen(ushort isFullyOpen)
        {
            SetIsFullyOpen(isFullyOpen == 1);
            SendBinaryState(Modes.MODE_COMMAND.MODE_SEND_IS_FULLY_OPEN, GetIsFullyOpen());
        }

        /// <summary>
        /// Works the same way as UpdatePositionIsFullyOpen but sets the closed flag; the two flags
        /// are independent, and nothing stops both being true.
        /// </summary>
        public void UpdatePositionIsFullyClosed(ushort isFullyClosed)
        {
            SetIsFullyClosed(isFullyClosed == 1);
            SendBinaryState(Modes.MODE_COMMAND.MODE_SEND_IS_FULLY_CLOSED, GetIsFullyClosed());
        }

        /// <summary>
        /// Sent as an integer under MODE_SEND_TILT_POSITION, the id that RampTiltPosition also
        /// uses.
        /// </summary>
        public void UpdateTiltPosition(ushort position)
        {
            SetTiltPosition(position);
            SendIntegerValue(Modes.MODE_COMMAND.MODE_SEND_TILT_POSITION, GetTiltPosition());
        }

        /// <summary>
        /// Mirrors RampPosition for tilt, with the same 16-bit narrowing of target and the same
        /// 1-only flag test.
        /// </summary>
        public void RampTiltPosition(int target, uint time, uint isAbsolute, uint isRampEnd)
        {
            ultaCcd.Endpoints.Manager().SendRcbValue(InstanceId,
                                         UniqueId,
                                         (uint)Modes.MODE_COMMAND.MODE_SEND_TILT_POSITION,
                                         (ushort)target,
                                         time,
                                         isAbsolute == 1,
                                         isRampEnd == 1);
        }

        /// <summary>
        /// Sent as given; neither tiltAmountStep nor fullyOpenTiltAmount is checked against it.
        /// </summary>
        public void UpdateTiltAmount(ushort amount)
        {
            SetTiltAmount(amount);
            SendIntegerValue(Modes.MODE_COMMAND.MODE_SEND_TILT_AMOUNT, GetTiltAmount());
        }

        /// <summary>
        /// Tilt end-position flags follow the same bool path as the position flags.
        /// </summary>
        public void UpdateTiltIsFullyOpen(ushort isFullyOpen)
        {
            SetTiltIsFullyOpen(isFullyOpen == 1);
            SendBinaryState(Modes.MODE_COMMAND.MODE_SEND_TILT_IS_FULLY_OPEN, GetTiltIsFullyOpen());
        }

        public void UpdateTiltIsFullyClosed(ushort isFullyClosed)
        {
            SetTiltIsFullyClosed(isFullyClosed == 1);
            SendBinaryState(Modes.MODE_COMMAND.MODE_SEND_TILT_IS_FULLY_CLOSED, GetTiltIsFullyClosed());
        }

        /// <summary>
        /// The protection and fault updates from here to UpdateMotorDriverOvervoltage share one
        /// pattern: store isActive == 1, then send it as a binary state under that flag's own
        /// MODE_COMMAND id.
        /// </summary>
        public void UpdateThermalProtection(ushort isActive)
        {
            SetThermalProtection(isActive == 1);
            SendBinaryState(Modes.MODE_COMMAND.MODE_SEND_IS_THERMAL_PROTECTION, GetThermalProtection());
        }

        public void UpdateOvercurrentProtection(ushort isActive)
        {
            SetOvercurrentProtection(isActive == 1);
            SendBinaryState(Modes.MODE_COMMAND.MODE_SEND_IS_OVERCURRENT_PROTECTION, GetOvercurrentProtection());
        }

        public void UpdateTorqueExceeded(ushort isActive)
        {
            SetTorqueExceeded(isActive == 1);
            SendBinaryState(Modes.MODE_COMMAND.MODE_SEND_TORQUE_EXCEEDED, GetTorqueExceeded());
        }

        public void UpdateObstacleDetected(ushort isActive)
        {
            SetObstacleDetected(isActive == 1);
            SendBinaryState(Modes.MODE_COMMAND.MODE_SEND_IS_OBSTACLE_DETECTED, GetObstacleDetected());
        }

        /// <summary>
        /// The latched overcurrent flag is separate from overcurrentProtection, and each is sent
        /// under its own id.
        /// </summary>
        public void UpdateLatchedOvercurrent(ushort isActive)
        {
            SetLatchedOvercurrent(isActive == 1);
            SendBinaryState(Modes.MODE_COMMAND.MODE_SEND_IS_LATCHED_OVERCURRENT, GetLatchedOvercurrent());
        }

        public void UpdateMotorCommunicationError(ushort isActive)
        {
            SetMotorCommunicationError(isActive == 1);
            SendBinaryState(Modes.MODE_COMMAND.MODE_SEND_IS_MOTOR_COMMUNICATION_ERROR, GetMotorCommunicationError());
        }

        public void UpdateFirmwareLoadError(ushort isActive)
        {
            SetFirmwareLoadError(isActive == 1);
            SendBinaryState(Modes.MODE_COMMAND.MODE_SEND_IS_FIRMWARE_LOAD_ERROR, GetFirmwareLoadError());
        }

        /// <summary>
        /// Sent as a binary state like the fault flags; no other method reads it.
        /// </summary>
        public void UpdateFirmwareUpgradeInProgress(ushort isActive)
        {
            SetFirmwareUpgradeInProgress(isActive == 1);
            SendBinaryState(Modes.MODE_COMMAND.MODE_SEND_IS_FIRMWARE_UPGRADE_IN_PROGRESS, GetFirmwareUpgradeInProgress());
        }

        public void UpdateMotorDriverOvercurrent(ushort isActive)
        {
            SetMotorDriverOvercurrent(isActive == 1);
            SendBinaryState(Modes.MODE_COMMAND.MODE_SEND_IS_MOTOR_DRIVER_OVERCURRENT, GetMotorDriverOvercurrent());
        }

        public void UpdateMotorDriverOvertemperature(ushort isActive)
        {
            SetMotorDriverOvertemperature(isActive == 1);
            SendBinaryState(Modes.MODE_COMMAND.MODE_SEND_IS_MOTOR_DRIVER_OVERTEMPERATURE, GetMotorDriverOvertemperature());
        }

        public void UpdateMotorDriverUndervoltage(ushort isActive)
        {
            SetMotorDriverUndervoltage(isActive == 1);
            SendBinaryState(Modes.MODE_COMMAND.MODE_SEND_IS_MOTOR_DRIVER_UNDERVOLTAGE, GetMotorDriverUndervoltage());
        }

        public void UpdateMotorDriverOvervoltage(ushort isActive)
        {
            SetMotorDriverOvervoltage(isActive == 1);
            SendBinaryState(Modes.MODE_COMMAND.MODE_SEND_IS_MOTOR_DRIVER_OVERVOLTAGE, GetMotorDriverOvervoltage());
        }

        /// <summary>
        /// Slots outside 1 to 10 are ignored and nothing is sent. For example, slot 3 writes
        /// errorMessages[2] and is sent with index 3, so the receiver sees the same 1-based
        /// numbering SIMPL+ used.
        /// </summary>
        public void UpdateErrorMessage(ushort slot, string message)
        {
            if (slot < 1 || slot > 10)
            {
                return;
            }

            errorMessages[slot - 1] = message;

            ultaCcd.Endpoints.Manager().SendIndexedStringValue(InstanceId, UniqueId, ((uint)Modes.MODE_COMMAND.MODE_SEND_ERROR_MESSAGE), slot, errorMessages[slot - 1]);
        }

        /// <summary>
        /// Reports the identify state. Incoming identify commands reach IdentifyingTriggered
        /// separately, and this flag is not changed by them.
        /// </summary>
        public void UpdateIsIdentifying(ushort isIdentifying)
        {
            SetIsIdentifying(isIdentifying == 1);
            SendBinaryState(Modes.MODE_COMMAND.MODE_SEND_IS_IDENTIFYING, GetIsIdentifying());
        }

        /// <summary>
        /// The status number is forwarded unchanged as an integer.
        /// </summary>
        public void UpdateRebootStatus(ushort status)
        {
            SetRebootStatus(status);
            SendIntegerValue(Modes.MODE_COMMAND.MODE_SEND_REBOOT_STATUS, GetRebootStatus());
        }

        /// <summary>
        /// Sent as a binary state, with only 1 meaning true.
        /// </summary>
        public void UpdateRebootRequired(ushort isRequired)
        {
            SetRebootRequired(isRequired == 1);
            SendBinaryState(Modes.MODE_COMMAND.MODE_SEND_IS_REBOOT_REQUIRED, GetRebootRequired());
        }
        #endregion
        #region V2 Endpoint Code

        /// <summary>
        /// Boolean values go out through SendBinaryState, under the signal id's number.
        /// </summary>
        private void SendBinaryState(Modes.MODE_COMMAND signalId, bool value)
        {
            ultaCcd.Endpoints.Manager().SendBinaryState(InstanceId, UniqueId, (uint)signalId, value);
        }

        /// <summary>
        /// Numbers go out through SendIntegerValue, under the signal id's number.
        /// </summary>
        private void SendIntegerValue(Modes.MODE_COMMAND signalId, uint value)
        {
            ultaCcd.Endpoints.Manager().SendIntegerValue(InstanceId, UniqueId, (uint)signalId, value);
        }
        #endregion

        /// <summary>
        /// Groups incoming command indexes into four callbacks and passes the index itself, so a
        /// callback can tell UP from DOWN by its argument. An index that matches no case is
        /// ignored.
        /// </summary>
        public void UpdateActionTrigger(uint index)
        {
            switch ((Message_Constants.ShadeConstants)index)
            {
                case Message_Constants.ShadeConstants.UP:
                case Message_Constants.ShadeConstants.DOWN:
                case Message_Constants.ShadeConstants.TOP_POS:
                case Message_Constants.ShadeConstants.ENTER_POS:
                case Message_Constants.ShadeConstants.BOTTOM_POS:
                    SafeInvokeInteger(MovementTriggered, index);
                    break;
                case Message_Constants.ShadeConstants.TILT_FULLY_OPEN:
                case Message_Constants.ShadeConstants.TILT_OPEN:
                case Message_Constants.ShadeConstants.TILT_OPEN_85:
                case Message_Constants.ShadeConstants.TILT_OPEN_69:
                case Message_Constants.ShadeConstants.TILT_OPEN_53:
                case Message_Constants.ShadeConstants.TILT_OPEN_37:
                case Message_Constants.ShadeConstants.TILT_OPEN_21:
                case Message_Constants.ShadeConstants.TILT_OPEN_5:
                case Message_Constants.ShadeConstants.TILT_CLOSED_10:
                    SafeInvokeInteger(TiltMovementTriggered, index);
                    break;
                case Message_Constants.ShadeConstants.IDENTIFY_TOGGLE:
                case Message_Constants.ShadeConstants.IDENTIFY_MOMENTARY:
                    SafeInvokeInteger(IdentifyingTriggered, index);
                    break;
                case Message_Constants.ShadeConstants.REBOOT_OPERATION_TRIGGER:
                    SafeInvokeInteger(RebootTriggered, index);
                    break;
            }
        }

        /// <summary>
        /// The value is narrowed to ushort before the callback, and unlisted indexes are dropped.
        /// </summary>
        public void UpdateIntegerValue(uint index, uint value)
        {
            switch ((Message_Constants.ShadeConstants)index)
            {
                case Message_Constants.ShadeConstants.POSITION_CHANGED:
                    SafeInvokeInteger(PositionChanged, value);
                    break;
                case Message_Constants.ShadeConstants.TILT_POSITION_CHANGED:
                    SafeInvokeInteger(TiltPositionChanged, value);
                    break;
                case Message_Constants.ShadeConstants.TILT_AMOUNT_CHANGED:
                    SafeInvokeInteger(TiltAmountChanged, value);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Keeps only the low 16 bits, so 65537 arrives as 1.
        /// </summary>
        private void SafeInvokeInteger(SPlusIntegerDelegate callback, uint value)
        {
            if (callback != null)
            {
                callback((ushort)value);
            }
        }

    }
}
