/*
 * Asks a payment server to create an order and keeps its answer for the caller. Request is a
 * coroutine that posts the order fields to the pay URL, waits for the reply and parses it as JSON
 * through ResolveResult. It then calls the callback on the network-error path and the normal path
 * alike. Inside the callback, RequestSuccess gives the outcome and GetResultInfo gives the order
 * ID and any notify URL.
 */
using UnityEngine;
using System;
using System.Collections;
using LitJson;
using System.Collections.Generic;

namespace CalneTia
{
	/**
	 * 向服务器请求交易订单信息
	 */
	public class RequestTransactionOrder
	{
		//从服务器获取订单信息
		string mGameID;
		string mZoneID;
		string mProductID;
		string mGameAccount;
		/// <summary>
		/// These three are the same for every request: no buyer ID, a quantity of one and a price
		/// of zero, so the amount travels only in TotalFee.
		/// </summary>
		string mBuyerIdForFinance = String.Empty;
		string mBuyNum = "1";
		string mPrice = "0";
		string mTotalFee;
		string mPayUrl;
		//从服务器获取的返回结果
		string mOrderID;
        string mNotifyUrl;
		bool requestResult = false;

		public RequestTransactionOrder(string gameID, string zoneID, string productID, string gameAccount, 
			string totalFee, string payUrl)
		{
			mGameID = gameID;
			mZoneID = zoneID;
			mProductID = productID;
			mGameAccount = gameAccount;
			mTotalFee = totalFee;
			mPayUrl = payUrl;
		}

		public delegate void RequestCallback();
		public IEnumerator Request(RequestCallback request)
		{
			WWWForm param = new WWWForm();
			param.AddField("GameID", mGameID);
			param.AddField("ZoneID", mZoneID);
			param.AddField("GameAccount", mGameAccount);
			param.AddField("GoodsID", mProductID);
			param.AddField("BuyerIdForFinance", mBuyerIdForFinance);
			param.AddField("BuyNum", mBuyNum);
			param.AddField("Price", mPrice);
			param.AddField("TotalFee", mTotalFee);

            WWW requestOrder = new WWW(mPayUrl, param);
            yield return requestOrder;
			if(requestOrder.error != null)
			{
				requestResult = false;
				Debuger.Log(requestOrder.error);
				request();
				yield break;
			}
            // The reply is percent-decoded before parsing, so a body sent as %7B...%7D still reads
            // as a JSON object.
            string result = WWW.UnEscapeURL(requestOrder.text);
			Debuger.Log(result);
            
			// ToObject throws on non-JSON text; that throw is caught here so the callback is
			// still called.
			JsonData mResultData = null;
			try {
				mResultData = JsonMapper.ToObject(result);
			} catch (Exception e) {
				Debuger.Log ("StartPay Exception : " + e.Message);
				requestResult = false;
			}

			ResolveResult(mResultData);
			request();
		}

		private void ResolveResult(JsonData result)
		{
			if(result == null) return;

			try {
				// Success needs Result to be the string "1"; a missing key or a non-string value
				// throws and is caught below as a failure.
				string resultcode = (string)result ["Result"];
				if (resultcode.Equals("1")) {
					Debuger.Log ("----Request Order success----");
					requestResult = true;
					mOrderID = (string)result["OrderID"];
                    // Checked against the serialized text instead of by indexing, because indexing
                    // a missing key would throw.
                    if (result.ToJson().Contains("NotifyUrl"))
                    {
                        mNotifyUrl = (string)result["NotifyUrl"];
                    }
				} else {
					Debuger.Log ("----Request Order failed----");
					requestResult = false;
					Debuger.Log ("request order failed : " + result ["ErrMsg"]);
				}
			} catch (Exception e) {
				Debuger.Log ("StartPay Exception : " + e.Message);
				requestResult = false;
			}
		}

		/// <summary>
		/// orderID is always added, while notifyUrl is added only when the server sent one.
		/// </summary>
		public Dictionary<string, string> GetResultInfo()
		{
			Dictionary<string, string> resultInfo = new Dictionary<string, string> ();
			resultInfo.Add ("orderID", mOrderID);
            if (mNotifyUrl != null)
            {
                resultInfo.Add("notifyUrl", mNotifyUrl);
            }
			return resultInfo;
		}

		public bool RequestSuccess()
		{
			return requestResult;
		}
	}
}
