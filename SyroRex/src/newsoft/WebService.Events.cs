// The completed-event delegates and argument classes of the WebService proxy's asynchronous
// calls, in the form the proxy generator writes them.
namespace SyroRex.newsoft {

    /// <summary>
    /// Signature a handler needs to receive HelloWorld's outcome: sender is the object raising the
    /// event, and e carries the string result with any error, cancel flag and user state.
    /// </summary>
    public delegate void HelloWorldCompletedEventHandler(object sender, HelloWorldCompletedEventArgs e);

    public partial class HelloWorldCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Only element 0 is ever read, as the string result.
        /// </summary>
        private object[] results;

        /// <summary>
        /// Internal, so only code in this assembly can create one; exception, cancelled and
        /// userState go to AsyncCompletedEventArgs, which exposes them as Error, Cancelled and
        /// UserState.
        /// </summary>
        internal HelloWorldCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the given array itself, not a copy, so a later change to that array shows
            // through Result.
            this.results = results;
        }

        public string Result {
            get {
                // Runs before results is touched. It throws TargetInvocationException wrapping
                // Error when the call failed and InvalidOperationException when it was cancelled,
                // so Result yields a value only after success.
                this.RaiseExceptionIfNecessary();
                // A reference cast: a null element gives null, and an element of another type
                // throws InvalidCastException.
                return ((string)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler type for EditZL's completion; its args carry an int Result instead of a string.
    /// </summary>
    public delegate void EditZLCompletedEventHandler(object sender, EditZLCompletedEventArgs e);

    public partial class EditZLCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal EditZLCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Each access repeats the error check and the unboxing; the array is never replaced, so
        /// every read gives the same number.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Unboxing a null element throws NullReferenceException, and a boxed value of
                // another type, such as a long, throws InvalidCastException rather than being
                // converted.
                return ((int)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Keeps the lowercase first letter of the operation name; callers must spell the type exactly
    /// so.
    /// </summary>
    public delegate void getTotalCountCompletedEventHandler(object sender, getTotalCountCompletedEventArgs e);

    public partial class getTotalCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getTotalCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Read it inside the handler only after checking e.Error and e.Cancelled, or within a try
        /// block, since the getter throws on either.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                // If element 0 holds a boxed 42, this returns 42.
                return ((int)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for GetListPage, whose result arrives as one string.
    /// </summary>
    public delegate void GetListPageCompletedEventHandler(object sender, GetListPageCompletedEventArgs e);

    public partial class GetListPageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetListPageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// The text is passed on as returned; this class neither parses nor checks it, so any
        /// format rules live with the code that reads it.
        /// </summary>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                // When the call failed this line is never reached, because the check above throws
                // first.
                return ((string)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Same shape as getTotalCount's handler yet a separate delegate type, so an instance of one
    /// cannot be stored as the other; a method group still converts to either.
    /// </summary>
    public delegate void GetContextCountCompletedEventHandler(object sender, GetContextCountCompletedEventArgs e);

    public partial class GetContextCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Private to this instance; no args object here shares its field with another.
        /// </summary>
        private object[] results;

        internal GetContextCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// An int, read like the other counts: unboxed from element 0 after the success check.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for GetLogin, the only operation in this file whose result is a UserModel.
    /// </summary>
    public delegate void GetLoginCompletedEventHandler(object sender, GetLoginCompletedEventArgs e);

    public partial class GetLoginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetLoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Gives back the UserModel held in the array, not a copy, so changes made through Result
        /// are seen by every later reader of these args.
        /// </summary>
        public UserModel Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A null element passes the cast as null, so callers must check it before reading
                // fields such as id or username.
                return ((UserModel)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for AddType, reporting an int.
    /// </summary>
    public delegate void AddTypeCompletedEventHandler(object sender, AddTypeCompletedEventArgs e);

    public partial class AddTypeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal AddTypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Keeps the array for the lifetime of these args; nothing here clears or resizes it.
            this.results = results;
        }

        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                // With element 0 a boxed 7, Result is 7; an empty array would throw
                // IndexOutOfRangeException here.
                return ((int)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for updateClass, whose int result reaches subscribers through e.Result.
    /// </summary>
    public delegate void updateClassCompletedEventHandler(object sender, updateClassCompletedEventArgs e);

    public partial class updateClassCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        /// <summary>
        /// userState is passed through untouched and comes back as e.UserState, letting a handler
        /// tell overlapping updateClass calls apart.
        /// </summary>
        internal updateClassCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Unboxed on each read, like every int result in this file.
                return ((int)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for UpdateLogo; its args expose an int Result.
    /// </summary>
    public delegate void UpdateLogoCompletedEventHandler(object sender, UpdateLogoCompletedEventArgs e);

    public partial class UpdateLogoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal UpdateLogoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Inspecting e.Error or e.Cancelled never throws, so a handler can test those first and
        /// touch Result only on success.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A cancelled call throws from the check above even when results already holds a
                // value; that value cannot be reached through this property.
                return ((int)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// One of three handlers numbered 1 to 3 with the same shape; each is a distinct type tied to
    /// its own operation.
    /// </summary>
    public delegate void UpdateHFLogo1CompletedEventHandler(object sender, UpdateHFLogo1CompletedEventArgs e);

    public partial class UpdateHFLogo1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal UpdateHFLogo1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// int result, read after the success check like UpdateLogo's.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Second of the numbered trio; subscribing it to another trio member's event needs a method,
    /// not an instance of this delegate.
    /// </summary>
    public delegate void UpdateHFLogo2CompletedEventHandler(object sender, UpdateHFLogo2CompletedEventArgs e);

    public partial class UpdateHFLogo2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal UpdateHFLogo2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Stores the creator's array reference, so refilling that array for another call would
            // change this Result too.
            this.results = results;
        }

        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Third of the numbered trio, also with an int result.
    /// </summary>
    public delegate void UpdateHFLogo3CompletedEventHandler(object sender, UpdateHFLogo3CompletedEventArgs e);

    public partial class UpdateHFLogo3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal UpdateHFLogo3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                // An element of 0 unboxes to 0, so a zero result looks the same as any other
                // number here; its meaning is for the caller to decide.
                return ((int)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for UpdateWX, reporting an int.
    /// </summary>
    public delegate void UpdateWXCompletedEventHandler(object sender, UpdateWXCompletedEventArgs e);

    public partial class UpdateWXCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal UpdateWXCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Throws instead of returning a default when the call failed, so a handler cannot mistake
        /// a failure for a result.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for GetModelClass, whose result is a dt_usertype object.
    /// </summary>
    public delegate void GetModelClassCompletedEventHandler(object sender, GetModelClassCompletedEventArgs e);

    public partial class GetModelClassCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetModelClassCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Returns the dt_usertype object held in element 0, the same instance on every read.
        /// </summary>
        public dt_usertype Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A null element gives null, so check Result before reading id or title.
                return ((dt_usertype)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for GetModelKid, whose result is an article_class.
    /// </summary>
    public delegate void GetModelKidCompletedEventHandler(object sender, GetModelKidCompletedEventArgs e);

    public partial class GetModelKidCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetModelKidCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// The same article_class instance on every read; its int fields such as istrue and
        /// isimgtrue come through as the object holds them.
        /// </summary>
        public article_class Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((article_class)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for updateClassByIsImage, with an int result.
    /// </summary>
    public delegate void updateClassByIsImageCompletedEventHandler(object sender, updateClassByIsImageCompletedEventArgs e);

    public partial class updateClassByIsImageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal updateClassByIsImageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // Kept as given; Result reads it only when neither Error nor Cancelled is set.
            this.results = results;
        }

        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for updateParam, reporting an int.
    /// </summary>
    public delegate void updateParamCompletedEventHandler(object sender, updateParamCompletedEventArgs e);

    public partial class updateParamCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal updateParamCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Read like the other update results: success check, then unboxing element 0.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for delParam, with an int result.
    /// </summary>
    public delegate void delParamCompletedEventHandler(object sender, delParamCompletedEventArgs e);

    public partial class delParamCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal delParamCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                // With element 0 a boxed -1, Result is -1; the sign is passed on unchanged, not
                // turned into an error.
                return ((int)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for updateClassByIsVideo, paired in shape with the IsImage one but a separate type.
    /// </summary>
    public delegate void updateClassByIsVideoCompletedEventHandler(object sender, updateClassByIsVideoCompletedEventArgs e);

    public partial class updateClassByIsVideoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal updateClassByIsVideoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// int result, gated by the same success check.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for GetType; this delegate and its args take the name of the web operation, not of
    /// Object.GetType.
    /// </summary>
    public delegate void GetTypeCompletedEventHandler(object sender, GetTypeCompletedEventArgs e);

    public partial class GetTypeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetTypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// A string result, handed on as returned.
        /// </summary>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for GetTypeTop, whose result is a string.
    /// </summary>
    public delegate void GetTypeTopCompletedEventHandler(object sender, GetTypeTopCompletedEventArgs e);

    public partial class GetTypeTopCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetTypeTopCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A null element returns null rather than an empty string, so callers should test
                // for both.
                return ((string)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for GetClass, with a string result.
    /// </summary>
    public delegate void GetClassCompletedEventHandler(object sender, GetClassCompletedEventArgs e);

    public partial class GetClassCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetClassCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Every read re-runs the success check before returning the same string.
        /// </summary>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for UserDetail, whose result is an int, not a UserModel.
    /// </summary>
    public delegate void UserDetailCompletedEventHandler(object sender, UserDetailCompletedEventArgs e);

    public partial class UserDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal UserDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Typed int, so code expecting GetLogin's UserModel cannot use this result.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for GetContext, returning a string; GetContextById below returns a
    /// dt_article_content instead.
    /// </summary>
    public delegate void GetContextCompletedEventHandler(object sender, GetContextCompletedEventArgs e);

    public partial class GetContextCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetContextCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Cast without conversion: the string is exactly what was placed in element 0.
                return ((string)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for GetUsersArea, with a string result.
    /// </summary>
    public delegate void GetUsersAreaCompletedEventHandler(object sender, GetUsersAreaCompletedEventArgs e);

    public partial class GetUsersAreaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetUsersAreaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// The getter throws on failure, so a null here comes from element 0 itself, not from a
        /// failed call.
        /// </summary>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for GetContextById, whose result is a dt_article_content.
    /// </summary>
    public delegate void GetContextByIdCompletedEventHandler(object sender, GetContextByIdCompletedEventArgs e);

    public partial class GetContextByIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetContextByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Returns the dt_article_content held in element 0, or null if that element is null.
        /// </summary>
        public dt_article_content Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((dt_article_content)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for AddContext, reporting an int.
    /// </summary>
    public delegate void AddContextCompletedEventHandler(object sender, AddContextCompletedEventArgs e);

    public partial class AddContextCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal AddContextCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// int result; like every int here it cannot be null, so a missing value surfaces as an
        /// exception when read.
        /// </summary>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for UpdateContext, with an int result.
    /// </summary>
    public delegate void UpdateContextCompletedEventHandler(object sender, UpdateContextCompletedEventArgs e);

    public partial class UpdateContextCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal UpdateContextCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for UploadCode, reporting an int.
    /// </summary>
    public delegate void UploadCodeCompletedEventHandler(object sender, UploadCodeCompletedEventArgs e);

    public partial class UploadCodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal UploadCodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for GetOrderByOrderNo, whose result is an int rather than an order object.
    /// </summary>
    public delegate void GetOrderByOrderNoCompletedEventHandler(object sender, GetOrderByOrderNoCompletedEventArgs e);

    public partial class GetOrderByOrderNoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetOrderByOrderNoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for Recharge; its result type user_recharge is shared with VipOpen and VipUpgrade.
    /// </summary>
    public delegate void RechargeCompletedEventHandler(object sender, RechargeCompletedEventArgs e);

    public partial class RechargeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal RechargeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Returns the user_recharge with its recharge_no and body, or null if element 0 is null.
        /// </summary>
        public user_recharge Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((user_recharge)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for VipOpen, also yielding a user_recharge.
    /// </summary>
    public delegate void VipOpenCompletedEventHandler(object sender, VipOpenCompletedEventArgs e);

    public partial class VipOpenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal VipOpenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public user_recharge Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((user_recharge)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for VipUpgrade, the third operation yielding a user_recharge.
    /// </summary>
    public delegate void VipUpgradeCompletedEventHandler(object sender, VipUpgradeCompletedEventArgs e);

    public partial class VipUpgradeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal VipUpgradeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public user_recharge Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((user_recharge)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for WeiXinPay, whose result is a string passed on unparsed.
    /// </summary>
    public delegate void WeiXinPayCompletedEventHandler(object sender, WeiXinPayCompletedEventArgs e);

    public partial class WeiXinPayCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal WeiXinPayCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for RechargeLog, with a string result.
    /// </summary>
    public delegate void RechargeLogCompletedEventHandler(object sender, RechargeLogCompletedEventArgs e);

    public partial class RechargeLogCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal RechargeLogCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Handler for AddTitle, reporting an int.
    /// </summary>
    public delegate void AddTitleCompletedEventHandler(object sender, AddTitleCompletedEventArgs e);

    public partial class AddTitleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal AddTitleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Unboxes element 0 only after RaiseExceptionIfNecessary has passed.
                return ((int)(this.results[0]));
            }
        }
    }
}
