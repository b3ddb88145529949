/*
 * Copies the payment settings held in the shared payment object into the registry under
 * DJ.JWGL.sRootKey, one named value per setting. The settings fall into three groups, one after
 * another, each starting with its own enable flag and followed by its account values and callback
 * address. Every write goes through RegistryHelper.SetRegistryValue, and the first failed write
 * stops the save.
 */
using DevComponents.DotNetBar.Controls;
using Microsoft.Win32;
using System;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Dynamic;
using System.IO.Compression;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;

namespace Frame
{
	static public partial class global_Set
	{

        /// <summary>
        /// Returns false as soon as any write reports failure. Values written before that point
        /// stay in the registry, so a failed call can leave old and new settings mixed.
        /// </summary>
        public static bool SaveAll_PayMent()
        {
            // The same flag holds the result of each write in turn and is checked right after it.
            bool is_ok = false;


            // The flag is saved as its integer text: true becomes "1" and false becomes "0".
            is_ok = Maticsoft.DBUtility.RegistryHelper.SetRegistryValue(DJ.JWGL.sRootKey, "启用微信支付", Convert.ToInt32(payment.is_启用微信支付).ToString());
            if (!is_ok) return false;



            // The mode goes through Convert.ToInt32, so it is saved as the text of its integer
            // value.
            is_ok = Maticsoft.DBUtility.RegistryHelper.SetRegistryValue(DJ.JWGL.sRootKey, "微信支付模式", Convert.ToInt32(payment.wx_支付模式).ToString());
            if (!is_ok) return false;



            // Text settings are written exactly as they stand in payment, with no conversion.
            is_ok = Maticsoft.DBUtility.RegistryHelper.SetRegistryValue(DJ.JWGL.sRootKey, "微信商户号", payment.wx_商户号);
            if (!is_ok) return false;

            is_ok = Maticsoft.DBUtility.RegistryHelper.SetRegistryValue(DJ.JWGL.sRootKey, "微信商户Key", payment.wx_商户Key);
            if (!is_ok) return false;

            is_ok = Maticsoft.DBUtility.RegistryHelper.SetRegistryValue(DJ.JWGL.sRootKey, "微信商户证书路径", payment.wx_商户证书路径);
            if (!is_ok) return false;

            is_ok = Maticsoft.DBUtility.RegistryHelper.SetRegistryValue(DJ.JWGL.sRootKey, "微信商户证书密码", payment.wx_商户证书密码);
            if (!is_ok) return false;

            
            is_ok = Maticsoft.DBUtility.RegistryHelper.SetRegistryValue(DJ.JWGL.sRootKey, "微信AppId", payment.wx_AppId);
            if (!is_ok) return false;

            is_ok = Maticsoft.DBUtility.RegistryHelper.SetRegistryValue(DJ.JWGL.sRootKey, "微信AppSecret", payment.wx_AppSecret);
            if (!is_ok) return false;

            is_ok = Maticsoft.DBUtility.RegistryHelper.SetRegistryValue(DJ.JWGL.sRootKey, "微信公众号回调地址", payment.wx_通知地址);
            if (!is_ok) return false;



            // This second enable flag uses the same "1"/"0" form as the first.
            is_ok = Maticsoft.DBUtility.RegistryHelper.SetRegistryValue(DJ.JWGL.sRootKey, "启用微信小程序支付", Convert.ToInt32(payment.wx_is_启用微信小程序支付).ToString());
            if (!is_ok) return false;

            is_ok = Maticsoft.DBUtility.RegistryHelper.SetRegistryValue(DJ.JWGL.sRootKey, "小程序AppId", payment.wx_小程序AppId);
            if (!is_ok) return false;

            is_ok = Maticsoft.DBUtility.RegistryHelper.SetRegistryValue(DJ.JWGL.sRootKey, "小程序AppSecret", payment.wx_小程序AppSecret);
            if (!is_ok) return false;

            is_ok = Maticsoft.DBUtility.RegistryHelper.SetRegistryValue(DJ.JWGL.sRootKey, "小程序回调地址", payment.wx_小程序通知地址);
            if (!is_ok) return false;


            // This third enable flag also uses the "1"/"0" form; the string values after it are
            // saved unchanged.
            is_ok = Maticsoft.DBUtility.RegistryHelper.SetRegistryValue(DJ.JWGL.sRootKey, "启用支付宝支付", Convert.ToInt32(payment.is_启用支付宝支付).ToString());
            if (!is_ok) return false;


            is_ok = Maticsoft.DBUtility.RegistryHelper.SetRegistryValue(DJ.JWGL.sRootKey, "支付宝应用AppID", payment.ali_app_id);
            if (!is_ok) return false;

            is_ok = Maticsoft.DBUtility.RegistryHelper.SetRegistryValue(DJ.JWGL.sRootKey, "支付宝应用私钥", payment.ali_app_private_key);
            if (!is_ok) return false;

            is_ok = Maticsoft.DBUtility.RegistryHelper.SetRegistryValue( DJ.JWGL.sRootKey, "支付宝应用公钥", payment.ali_app_public_key);
            if (!is_ok) return false;

            is_ok = Maticsoft.DBUtility.RegistryHelper.SetRegistryValue(DJ.JWGL.sRootKey, "支付宝开放平台公钥", payment.ali_alipay_public_key);
            if (!is_ok) return false;


            is_ok = Maticsoft.DBUtility.RegistryHelper.SetRegistryValue(DJ.JWGL.sRootKey, "支付宝公众号回调地址", payment.ali_通知地址);
            if (!is_ok) return false;

            // Reached only after all nineteen writes have succeeded.
            return true;
        }

    
    }
}
