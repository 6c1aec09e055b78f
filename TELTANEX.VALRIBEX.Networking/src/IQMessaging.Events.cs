/*
 * Exposes about two dozen public events, each with explicit add and remove accessors that combine
 * or remove the caller's handler on a matching private delegate field of the same name with a
 * leading underscore. Each pair of accessors changes only its own field, so subscribing to one
 * event never affects another. The fields therefore hold the current subscriber list for each
 * event. The events group into value reads and bumps, address requests, attribute get and set,
 * subscriptions, event log data and VD creation and description.
 */
namespace TELTANEX.VALRIBEX.Networking {
    public partial class IQMessaging : IIQMessaging {

        #region Events

        /// <summary>
        /// Subscribing the same handler twice puts it in the list twice, so it runs twice for one
        /// raise; one removal then takes out just one copy.
        /// </summary>
        public event ReceiveMultiSvGetValueStringHandler ReceiveMultiSvGetValueString {

            // The += builds a new combined delegate and stores it back into the field; adding null
            // leaves the list as it was.
            add {
                this._receiveMultiSvGetValueString += value;
            }
            // The -= takes out the last matching occurrence of the handler. Removing a handler
            // that was never added, or removing from an empty field, changes nothing and does not
            // throw.
            remove {
                this._receiveMultiSvGetValueString -= value;
            }
        }

        public event ReceiveMultiSvGetValueStringInfoHandler ReceiveMultiSvGetValueStringInfo {

            add {
                this._receiveMultiSvGetValueStringInfo += value;
            }
            remove {
                this._receiveMultiSvGetValueStringInfo -= value;
            }
        }

        /// <summary>
        /// Same accessor pattern as above. The add and remove are a plain read, combine and write
        /// on the field, with no lock or atomic exchange, so threads that subscribe at the same
        /// time must coordinate among themselves.
        /// </summary>
        public event ReceiveMultiSvBumpHandler ReceiveMultiSvBump {

            add {
                this._receiveMultiSvBump += value;
            }
            remove {
                this._receiveMultiSvBump -= value;
            }
        }

        public event ReceiveMultiSvBumpPercentHandler ReceiveMultiSvBumpPercent {

            add {
                this._receiveMultiSvBumpPercent += value;
            }
            remove {
                this._receiveMultiSvBumpPercent -= value;
            }
        }

        /// <summary>
        /// Same accessor pattern. Handler identity is by target and method, so removing a lambda
        /// only works with the same delegate instance that was added.
        /// </summary>
        public event ReceiveRequestAddressHandler ReceiveRequestAddress {

            add {
                this._receiveRequestAddress += value;
            }
            remove {
                this._receiveRequestAddress -= value;
            }
        }

        public event ReceiveAddressUsedHandler ReceiveAddressUsed {

            add {
                this._receiveAddressUsed += value;
            }
            remove {
                this._receiveAddressUsed -= value;
            }
        }

        public event ReceiveSetAddressHandler ReceiveSetAddress {

            add {
                this._receiveSetAddress += value;
            }
            remove {
                this._receiveSetAddress -= value;
            }
        }

        /// <summary>
        /// The single-value and multi-value attribute events each keep their own field, so
        /// subscribing to one kind does not deliver the other.
        /// </summary>
        public event ReceiveMultiSvGetAttributesHandler ReceiveMultiSvGetAttributes {

            add {
                this._receiveMultiSvGetAttributes += value;
            }
            remove {
                this._receiveMultiSvGetAttributes -= value;
            }
        }

        public event ReceiveMultiSvGetAttributesInfoHandler ReceiveMultiSvGetAttributesInfo {

            add {
                this._receiveMultiSvGetAttributesInfo += value;
            }
            remove {
                this._receiveMultiSvGetAttributesInfo -= value;
            }
        }

        public event ReceiveMultiSvSetAttributesHandler ReceiveMultiSvSetAttributes {

            add {
                this._receiveMultiSvSetAttributes += value;
            }
            remove {
                this._receiveMultiSvSetAttributes -= value;
            }
        }

        /// <summary>
        /// Same accessor pattern, on a separate field from the multi-value attribute events above.
        /// </summary>
        public event ReceiveGetAttributesHandler ReceiveGetAttributes {

            add {
                this._receiveGetAttributes += value;
            }
            remove {
                this._receiveGetAttributes -= value;
            }
        }

        public event ReceiveGetAttributesInfoHandler ReceiveGetAttributesInfo {

            add {
                this._receiveGetAttributesInfo += value;
            }
            remove {
                this._receiveGetAttributesInfo -= value;
            }
        }

        public event ReceiveSetAttributesHandler ReceiveSetAttributes {

            add {
                this._receiveSetAttributes += value;
            }
            remove {
                this._receiveSetAttributes -= value;
            }
        }

        /// <summary>
        /// The plain, string and percent subscribe events each use their own field; a caller that
        /// wants all three must subscribe to each.
        /// </summary>
        public event ReceiveMultiSvSubscribeHandler ReceiveMultiSvSubscribe {

            add {
                this._receiveMultiSvSubscribe += value;
            }
            remove {
                this._receiveMultiSvSubscribe -= value;
            }
        }

        public event ReceiveMultiSvSubscribeStringHandler ReceiveMultiSvSubscribeString {

            add {
                this._receiveMultiSvSubscribeString += value;
            }
            remove {
                this._receiveMultiSvSubscribeString -= value;
            }
        }

        public event ReceiveMultiSvSubscribePercentHandler ReceiveMultiSvSubscribePercent {

            add {
                this._receiveMultiSvSubscribePercent += value;
            }
            remove {
                this._receiveMultiSvSubscribePercent -= value;
            }
        }

        public event ReceiveMultiSvUnsubscribeHandler ReceiveMultiSvUnsubscribe {

            add {
                this._receiveMultiSvUnsubscribe += value;
            }
            remove {
                this._receiveMultiSvUnsubscribe -= value;
            }
        }

        public event ReceiveSvSubscribeAllHandler ReceiveSvSubscribeAll {

            add {
                this._receiveSvSubscribeAll += value;
            }
            remove {
                this._receiveSvSubscribeAll -= value;
            }
        }

        /// <summary>
        /// Same accessor pattern; once every handler is removed, the field returns to null rather
        /// than to an empty delegate.
        /// </summary>
        public event ReceiveSvSubscriptionHandler ReceiveSvSubscription {

            add {
                this._receiveSvSubscription += value;
            }
            remove {
                this._receiveSvSubscription -= value;
            }
        }

        public event ReceiveSvUnsubscribeAllHandler ReceiveSvUnsubscribeAll {

            add {
                this._receiveSvUnsubscribeAll += value;
            }
            remove {
                this._receiveSvUnsubscribeAll -= value;
            }
        }

        /// <summary>
        /// Same accessor pattern, with separate fields for the event log subscribe reply and the
        /// subscription data.
        /// </summary>
        public event ReceiveSubscribeEventLogHandler ReceiveSubscribeEventLog {

            add {
                this._receiveSubscribeEventLog += value;
            }
            remove {
                this._receiveSubscribeEventLog -= value;
            }
        }

        public event ReceiveEventLogSubscriptionDataHandler ReceiveEventLogSubscriptionData {

            add {
                this._receiveEventLogSubscriptionData += value;
            }
            remove {
                this._receiveEventLogSubscriptionData -= value;
            }
        }

        /// <summary>
        /// The create and end-create events keep separate fields, so a caller that wants both must
        /// subscribe to each.
        /// </summary>
        public event ReceiveCreateVDHandler ReceiveCreateVD {

            add {
                this._receiveCreateVD += value;
            }
            remove {
                this._receiveCreateVD -= value;
            }
        }

        public event ReceiveEndCreateVDHandler ReceiveEndCreateVD {

            add {
                this._receiveEndCreateVD += value;
            }
            remove {
                this._receiveEndCreateVD -= value;
            }
        }

        /// <summary>
        /// Same accessor pattern as the other events.
        /// </summary>
        public event ReceiveDescribeVDHandler ReceiveDescribeVD {

            add {
                this._receiveDescribeVD += value;
            }
            remove {
                this._receiveDescribeVD -= value;
            }
        }

        #endregion
    }
}
