#!/usr/bin/env python3
"""Stands in for WeChat Pay's v2 HTTP API (which can't be had here), on 127.0.0.1, for the calls 011's
WxPayApi makes: /pay/micropay, /pay/orderquery, /secapi/pay/reverse, /secapi/pay/refund, /pay/refundquery.
Requests and replies are <xml> signed with the merchant key (MD5 over the sorted non-empty values + "&key=").
A payment is never made here: micropay answers USERPAYING (the customer has not paid) unless a test's own call
marked the order paid:  POST /test/paid?out_trade_no=...   A refund needs a paid order.

    python3 server.py <port> <merchant key>
"""
import hashlib, sys, threading, uuid
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlparse, parse_qs

KEY = sys.argv[2] if len(sys.argv) > 2 else ""
lock = threading.Lock()
marked_paid = set()     # out_trade_no a test marked paid
orders = {}             # out_trade_no -> {state, total_fee, transaction_id}
refunds = {}            # out_refund_no -> {out_trade_no, transaction_id, refund_fee, refund_id}


def sign(d):
    s = "&".join(f"{k}={d[k]}" for k in sorted(d) if k != "sign" and d[k] != "") + "&key=" + KEY
    return hashlib.md5(s.encode()).hexdigest().upper()


def to_xml(d):
    root = ET.Element("xml")
    for k, v in d.items():
        ET.SubElement(root, k).text = str(v)
    return ET.tostring(root, encoding="utf-8")


def fail(code, des):
    return {"result_code": "FAIL", "err_code": code, "err_code_des": des}


def find_order(q):
    if q.get("out_trade_no") in orders:
        return q["out_trade_no"], orders[q["out_trade_no"]]
    for no, o in orders.items():
        if q.get("transaction_id") and o["transaction_id"] == q["transaction_id"]:
            return no, o
    return None, None


def micropay(q):
    no = q["out_trade_no"]
    o = orders.setdefault(no, {"state": "USERPAYING", "total_fee": q.get("total_fee", "0"),
                               "transaction_id": "4200" + uuid.uuid4().hex[:24]})
    if no in marked_paid:
        o["state"] = "SUCCESS"
    if o["state"] == "SUCCESS":
        return {"result_code": "SUCCESS", "out_trade_no": no, "transaction_id": o["transaction_id"],
                "total_fee": o["total_fee"], "trade_type": "MICROPAY"}
    if o["state"] == "REVOKED":
        return fail("TRADE_STATE_ERROR", "订单已撤销")
    return fail("USERPAYING", "需要用户输入支付密码")


def orderquery(q):
    no, o = find_order(q)
    if o is None:
        return fail("ORDERNOTEXIST", "此交易订单号不存在")
    if no in marked_paid and o["state"] == "USERPAYING":
        o["state"] = "SUCCESS"
    r = {"result_code": "SUCCESS", "out_trade_no": no, "trade_state": o["state"], "total_fee": o["total_fee"]}
    if o["state"] == "SUCCESS":
        r["transaction_id"] = o["transaction_id"]
    return r


def reverse(q):
    no, o = find_order(q)
    if o is None:
        return fail("ORDERNOTEXIST", "此交易订单号不存在")
    if o["state"] == "SUCCESS":
        return fail("TRADE_STATE_ERROR", "订单已支付，不能撤销")
    o["state"] = "REVOKED"
    return {"result_code": "SUCCESS", "recall": "N"}


def refund(q):
    no, o = find_order(q)
    if o is None:
        return fail("ORDERNOTEXIST", "此交易订单号不存在")
    if o["state"] != "SUCCESS" and o["state"] != "REFUND":
        return fail("TRADE_STATE_ERROR", "订单未支付")
    done = sum(int(r["refund_fee"]) for r in refunds.values() if r["out_trade_no"] == no)
    if int(q.get("refund_fee", "0")) + done > int(o["total_fee"]):
        return fail("NOTENOUGH", "退款金额大于支付金额")
    r = refunds.setdefault(q["out_refund_no"], {"out_trade_no": no, "transaction_id": o["transaction_id"],
                                                "refund_fee": q["refund_fee"], "refund_id": "5030" + uuid.uuid4().hex[:24]})
    o["state"] = "REFUND"
    return {"result_code": "SUCCESS", "out_trade_no": no, "transaction_id": o["transaction_id"],
            "out_refund_no": q["out_refund_no"], "refund_id": r["refund_id"], "refund_fee": r["refund_fee"],
            "total_fee": o["total_fee"]}


def refundquery(q):
    found = [(k, r) for k, r in refunds.items()
             if q.get("out_refund_no") == k or q.get("refund_id") == r["refund_id"]
             or q.get("out_trade_no") == r["out_trade_no"] or q.get("transaction_id") == r["transaction_id"]]
    if not found:
        return fail("REFUNDNOTEXIST", "退款订单查询失败")
    res = {"result_code": "SUCCESS", "out_trade_no": found[0][1]["out_trade_no"],
           "transaction_id": found[0][1]["transaction_id"], "refund_count": len(found)}
    for i, (k, r) in enumerate(found):
        res.update({f"out_refund_no_{i}": k, f"refund_id_{i}": r["refund_id"],
                    f"refund_fee_{i}": r["refund_fee"], f"refund_status_{i}": "SUCCESS"})
    return res


CALLS = {"/pay/micropay": micropay, "/pay/orderquery": orderquery, "/secapi/pay/reverse": reverse,
         "/secapi/pay/refund": refund, "/pay/refundquery": refundquery}


class Handler(BaseHTTPRequestHandler):
    def reply(self, code, body, ctype="text/xml; charset=utf-8"):
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        url = urlparse(self.path)
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        if url.path == "/test/paid":
            with lock:
                marked_paid.update(parse_qs(url.query).get("out_trade_no", []))
            return self.reply(200, b"ok", "text/plain")
        if url.path not in CALLS:
            return self.reply(404, b"not found", "text/plain")
        try:
            q = {e.tag: (e.text or "") for e in ET.fromstring(body)}
        except ET.ParseError:
            return self.reply(200, to_xml({"return_code": "FAIL", "return_msg": "XML格式错误"}))
        if q.get("sign") != sign(q):
            return self.reply(200, to_xml({"return_code": "FAIL", "return_msg": "签名错误"}))
        with lock:
            r = CALLS[url.path](q)
        r = {"return_code": "SUCCESS", "return_msg": "OK", "appid": q.get("appid", ""), "mch_id": q.get("mch_id", ""),
             "sub_mch_id": q.get("sub_mch_id", ""), "nonce_str": uuid.uuid4().hex, **r}
        r["sign"] = sign(r)
        self.reply(200, to_xml(r))

    def log_message(self, *a):
        pass


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8089), Handler).serve_forever()
