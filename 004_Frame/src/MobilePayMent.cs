/*
 * Holds the WeChat Pay and Alipay settings: an enable flag and a set of credential strings for
 * each provider. Every getter picks its source from global_Set.isApp. When it is false, the getter
 * returns the private field. When it is true, the getter reads a global variable through
 * global_Set under a fixed key. Setters only ever write the field, so the two sources stay
 * independent and nothing copies one into the other.
 */
namespace Frame
{
    public partial class MobilePayMent
    {
        /// <summary>
        /// These backing fields store whatever the setters assign, and the getters return them only
        /// while global_Set.isApp is false.
        /// </summary>
        private bool _wx_启用微信支付;
        private string _wx_开发者AppID;
        private string _wx_开发者商户号;
        private string _wx_开发者支付秘钥;
        private string _wx_子商户商户号;
        private bool _ali_启用支付宝支付;
        private string _ali_支付宝公钥;
        private string _ali_开发者私钥;
        private string _ali_开发者AppID;
        private string _ali_开发者PID;
        private string _ali_子商户PID;
        private string _ali_应用授权令牌;

        /// <summary>
        /// The getter switches source on every read. A value just written through the setter is
        /// therefore not what the getter returns while isApp is true.
        /// </summary>
        public bool wx_启用微信支付
        {
            get
            {
                if (!global_Set.isApp)
                {
                    return this._wx_启用微信支付;
                }
                // Boolean properties read through Getbool_变量, while the string properties use
                // GetString_变量, each with its own key.
                return global_Set.Getbool_变量("key_6548");
            }
            set
            {
                // The setter never checks isApp and always writes the field, even in app mode
                // where the getter ignores it.
                this._wx_启用微信支付 = value;
            }
        }

        public string wx_开发者AppID
        {
            get
            {
                if (!global_Set.isApp)
                {
                    return this._wx_开发者AppID;
                }
                return global_Set.GetString_变量("key_6572");
            }
            set
            {
                this._wx_开发者AppID = value;
            }
        }

        public string wx_开发者商户号
        {
            get
            {
                if (!global_Set.isApp)
                {
                    return this._wx_开发者商户号;
                }
                return global_Set.GetString_变量("key_6600");
            }
            set
            {
                this._wx_开发者商户号 = value;
            }
        }

        /// <summary>
        /// The same field-or-variable rule applies here. Nothing here transforms the value; it is
        /// returned exactly as stored or as GetString_变量 gives it.
        /// </summary>
        public string wx_开发者支付秘钥
        {
            get
            {
                if (!global_Set.isApp)
                {
                    return this._wx_开发者支付秘钥;
                }
                return global_Set.GetString_变量("key_6624");
            }
            set
            {
                this._wx_开发者支付秘钥 = value;
            }
        }

        public string wx_子商户商户号
        {
            get
            {
                if (!global_Set.isApp)
                {
                    return this._wx_子商户商户号;
                }
                return global_Set.GetString_变量("key_6650");
            }
            set
            {
                this._wx_子商户商户号 = value;
            }
        }

        /// <summary>
        /// The Alipay group mirrors the WeChat group: one enable flag read through Getbool_变量,
        /// followed by string credentials each tied to a distinct key.
        /// </summary>
        public bool ali_启用支付宝支付
        {
            get
            {
                if (!global_Set.isApp)
                {
                    return this._ali_启用支付宝支付;
                }
                return global_Set.Getbool_变量("key_6674");
            }
            set
            {
                this._ali_启用支付宝支付 = value;
            }
        }

        public string ali_支付宝公钥
        {
            get
            {
                if (!global_Set.isApp)
                {
                    return this._ali_支付宝公钥;
                }
                return global_Set.GetString_变量("key_6702");
            }
            set
            {
                this._ali_支付宝公钥 = value;
            }
        }

        public string ali_开发者私钥
        {
            get
            {
                if (!global_Set.isApp)
                {
                    return this._ali_开发者私钥;
                }
                return global_Set.GetString_变量("key_6726");
            }
            set
            {
                this._ali_开发者私钥 = value;
            }
        }

        public string ali_开发者AppID
        {
            get
            {
                if (!global_Set.isApp)
                {
                    return this._ali_开发者AppID;
                }
                return global_Set.GetString_变量("key_6750");
            }
            set
            {
                this._ali_开发者AppID = value;
            }
        }

        public string ali_开发者PID
        {
            get
            {
                if (!global_Set.isApp)
                {
                    return this._ali_开发者PID;
                }
                return global_Set.GetString_变量("key_6780");
            }
            set
            {
                this._ali_开发者PID = value;
            }
        }

        public string ali_子商户PID
        {
            get
            {
                if (!global_Set.isApp)
                {
                    return this._ali_子商户PID;
                }
                return global_Set.GetString_变量("key_6806");
            }
            set
            {
                this._ali_子商户PID = value;
            }
        }

        /// <summary>
        /// Like the other properties, a set here is overridden on read when isApp is true.
        /// </summary>
        public string ali_应用授权令牌
        {
            get
            {
                if (!global_Set.isApp)
                {
                    return this._ali_应用授权令牌;
                }
                return global_Set.GetString_变量("key_6832");
            }
            set
            {
                this._ali_应用授权令牌 = value;
            }
        }

        /// <summary>
        /// The constructor sets every string field to an empty string, so outside app mode the
        /// getters return "" rather than null before anything is assigned. The two bool fields keep
        /// their default of false.
        /// </summary>
        public MobilePayMent()
        {
            this._wx_开发者AppID = "";
            this._wx_开发者商户号 = "";
            this._wx_开发者支付秘钥 = "";
            this._wx_子商户商户号 = "";
            this._ali_支付宝公钥 = "";
            this._ali_开发者私钥 = "";
            this._ali_开发者AppID = "";
            this._ali_开发者PID = "";
            this._ali_子商户PID = "";
            this._ali_应用授权令牌 = "";
        }
    }
}
