namespace TELTANEX.VALRIBEX.Networking {
    public partial class IQMessaging : IIQMessaging {

        #region Events

        /// <summary>
        /// Each event below keeps its handlers in its own delegate field, so subscribing to one
        /// event never adds a handler to another. All of them follow the add and remove rules
        /// described on this first event.
        /// </summary>
        public event ReceiveMultiSvGetValueStringHandler ReceiveMultiSvGetValueString {

            // The += reads the field, combines and writes back without a lock, so add or remove
            // calls made from several threads at once must be serialized by the caller or one
            // change can be lost. Adding null leaves the list unchanged. Adding the same handler
            // twice makes it run twice per raise.
            add {
                this.bf += value;
            }
            // Delegate removal takes out only the last matching entry, so a handler added twice
            // needs two removes before it stops running. Removing a handler that was never added
            // does nothing and raises no error. Once the last handler is removed the field becomes
            // null again.
            remove {
                this.bf -= value;
            }
        }

        public event ReceiveMultiSvGetValueStringInfoHandler ReceiveMultiSvGetValueStringInfo {

            add {
                this.bg += value;
            }
            remove {
                this.bg -= value;
            }
        }

        public event ReceiveMultiSvBumpHandler ReceiveMultiSvBump {

            add {
                this.bh += value;
            }
            remove {
                this.bh -= value;
            }
        }

        public event ReceiveMultiSvBumpPercentHandler ReceiveMultiSvBumpPercent {

            add {
                this.bi += value;
            }
            remove {
                this.bi -= value;
            }
        }

        public event ReceiveRequestAddressHandler ReceiveRequestAddress {

            add {
                this.bj += value;
            }
            remove {
                this.bj -= value;
            }
        }

        public event ReceiveAddressUsedHandler ReceiveAddressUsed {

            add {
                this.bk += value;
            }
            remove {
                this.bk -= value;
            }
        }

        public event ReceiveSetAddressHandler ReceiveSetAddress {

            add {
                this.bl += value;
            }
            remove {
                this.bl -= value;
            }
        }

        public event ReceiveMultiSvGetAttributesHandler ReceiveMultiSvGetAttributes {

            add {
                this.bm += value;
            }
            remove {
                this.bm -= value;
            }
        }

        public event ReceiveMultiSvGetAttributesInfoHandler ReceiveMultiSvGetAttributesInfo {

            add {
                this.bn += value;
            }
            remove {
                this.bn -= value;
            }
        }

        public event ReceiveMultiSvSetAttributesHandler ReceiveMultiSvSetAttributes {

            add {
                this.bo += value;
            }
            remove {
                this.bo -= value;
            }
        }

        public event ReceiveGetAttributesHandler ReceiveGetAttributes {

            add {
                this.bp += value;
            }
            remove {
                this.bp -= value;
            }
        }

        public event ReceiveGetAttributesInfoHandler ReceiveGetAttributesInfo {

            add {
                this.bq += value;
            }
            remove {
                this.bq -= value;
            }
        }

        public event ReceiveSetAttributesHandler ReceiveSetAttributes {

            add {
                this.br += value;
            }
            remove {
                this.br -= value;
            }
        }

        public event ReceiveMultiSvSubscribeHandler ReceiveMultiSvSubscribe {

            add {
                this.bs += value;
            }
            remove {
                this.bs -= value;
            }
        }

        public event ReceiveMultiSvSubscribeStringHandler ReceiveMultiSvSubscribeString {

            add {
                this.bt += value;
            }
            remove {
                this.bt -= value;
            }
        }

        public event ReceiveMultiSvSubscribePercentHandler ReceiveMultiSvSubscribePercent {

            add {
                this.bu += value;
            }
            remove {
                this.bu -= value;
            }
        }

        public event ReceiveMultiSvUnsubscribeHandler ReceiveMultiSvUnsubscribe {

            add {
                this.bv += value;
            }
            remove {
                this.bv -= value;
            }
        }

        public event ReceiveSvSubscribeAllHandler ReceiveSvSubscribeAll {

            add {
                this.bw += value;
            }
            remove {
                this.bw -= value;
            }
        }

        public event ReceiveSvSubscriptionHandler ReceiveSvSubscription {

            add {
                this.bx += value;
            }
            remove {
                this.bx -= value;
            }
        }

        public event ReceiveSvUnsubscribeAllHandler ReceiveSvUnsubscribeAll {

            add {
                this.bz += value;
            }
            remove {
                this.bz -= value;
            }
        }

        public event ReceiveSubscribeEventLogHandler ReceiveSubscribeEventLog {

            add {
                this.ca += value;
            }
            remove {
                this.ca -= value;
            }
        }

        public event ReceiveEventLogSubscriptionDataHandler ReceiveEventLogSubscriptionData {

            add {
                this.cc += value;
            }
            remove {
                this.cc -= value;
            }
        }

        public event ReceiveCreateVDHandler ReceiveCreateVD {

            add {
                this.cd += value;
            }
            remove {
                this.cd -= value;
            }
        }

        public event ReceiveEndCreateVDHandler ReceiveEndCreateVD {

            add {
                this.ce += value;
            }
            remove {
                this.ce -= value;
            }
        }

        public event ReceiveDescribeVDHandler ReceiveDescribeVD {

            add {
                this.cf += value;
            }
            remove {
                this.cf -= value;
            }
        }

        #endregion
    }
}
