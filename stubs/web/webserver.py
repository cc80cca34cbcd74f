#!/usr/bin/env python3
"""Stand-in for the vendor's web server that the client calls over HTTP (not the vendor's server).

It serves, on the address of the [Config] URLs in config.ini (127.0.0.1:8090 as shipped):
  clientVersion      POST      -> {"code":200,"msg":"<version>"}  (DATA/client/version.txt)
  upClient           GET ?fileName=update_c.xml -> the update list, made from the files in DATA/client/files
                     GET ?fileName=<name>        -> that file
  upLibary           GET ?orgId=N  -> zip of DATA/libary/* plus org_mid.json: the module ids imported for org N
  upProject          GET ?orgId=N  -> zip of DATA/project/* (theory files and the *_pro.json project lists)
  importId           POST json=[{"moduleId":..,"orgId":..,"hardwareId":".."}] -> msg "1" if every id was new,
                     else "重复ID<n>个"; the ids are kept in DATA/ids.json
  submitProjectData  POST multipart file ?recordId=R -> stored as DATA/uploads/R.tpl
Replies use the R form the client parses: {"code":200|500,"msg":"..."}.

usage: python3 stubs/web/webserver.py [--config 003_eboxcore/config.ini] [--data stubs/web/data]
"""
import argparse
import email.parser
import io
import json
import os
import re
import threading
import zipfile
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler
from urllib.parse import urlparse, parse_qs
from xml.sax.saxutils import quoteattr

HERE = os.path.dirname(os.path.abspath(__file__))
lock = threading.Lock()


def read_urls(config):
    """[Config] key -> URL (the part after ",$")."""
    urls, section = {}, None
    with open(config, encoding="utf-8-sig") as f:
        for line in f:
            line = line.strip()
            if line.startswith("[") and line.endswith("]"):
                section = line[1:-1].strip()
            elif section == "Config" and "=" in line and ",$" in line and not line.startswith(";"):
                key, val = line.split("=", 1)
                urls[key.strip()] = val.split(",$", 1)[1].strip()
    return urls


def r(code, msg):
    return json.dumps({"code": code, "msg": msg}, ensure_ascii=False).encode("utf-8")


class Store:
    def __init__(self, data):
        self.data = data
        for sub in ("client/files", "libary", "project", "uploads"):
            os.makedirs(os.path.join(data, sub), exist_ok=True)
        self.ids_path = os.path.join(data, "ids.json")

    def path(self, *parts):
        return os.path.join(self.data, *parts)

    def ids(self):
        if not os.path.exists(self.ids_path):
            return []
        with open(self.ids_path, encoding="utf-8") as f:
            return json.load(f)

    def version(self):
        p = self.path("client", "version.txt")
        return open(p, encoding="utf-8").read().strip() if os.path.exists(p) else ""

    def client_files(self):
        root = self.path("client", "files")
        for d, _, files in os.walk(root):
            for name in sorted(files):
                yield os.path.relpath(os.path.join(d, name), root).replace(os.sep, "/")

    def update_list(self):
        lines = ['<?xml version="1.0" encoding="utf-8"?>', "<update version=%s>" % quoteattr(self.version())]
        for name in self.client_files():
            size = os.path.getsize(self.path("client", "files", name))
            lines.append("  <file name=%s size=\"%d\" />" % (quoteattr(name), size))
        lines.append("</update>")
        return "\n".join(lines).encode("utf-8")

    def zip_folder(self, folder, extra=None):
        buf = io.BytesIO()
        root = self.path(folder)
        with zipfile.ZipFile(buf, "w", zipfile.ZIP_DEFLATED) as z:
            for d, _, files in os.walk(root):
                for name in files:
                    full = os.path.join(d, name)
                    z.write(full, os.path.relpath(full, root))
            for name, content in (extra or {}).items():
                z.writestr(name, content)
        return buf.getvalue()

    def libary_zip(self, org):
        mids = [{"Id": i + 1, "ModuleId": m["moduleId"], "OrgId": m["orgId"], "HardwareId": m["hardwareId"]}
                for i, m in enumerate(self.ids()) if org is None or str(m["orgId"]) == org]
        return self.zip_folder("libary", {"org_mid.json": json.dumps(mids)} if mids else None)

    def import_ids(self, items):
        with lock:
            ids = self.ids()
            known = {m["hardwareId"] for m in ids}
            dup = 0
            for m in items:
                hw = str(m.get("hardwareId", ""))
                if hw in known:
                    dup += 1
                    continue
                known.add(hw)
                ids.append({"moduleId": m.get("moduleId"), "orgId": m.get("orgId"), "hardwareId": hw})
            with open(self.ids_path, "w", encoding="utf-8") as f:
                json.dump(ids, f)
        return "1" if dup == 0 else "重复ID%d个" % dup


def make_handler(store, routes):
    class Handler(BaseHTTPRequestHandler):
        def reply(self, body, ctype="application/json; charset=utf-8", status=200):
            self.send_response(status)
            self.send_header("Content-Type", ctype)
            self.send_header("Content-Length", str(len(body)))
            self.end_headers()
            self.wfile.write(body)

        def route(self):
            url = urlparse(self.path)
            return routes.get(url.path.rstrip("/") or "/"), {k: v[0] for k, v in parse_qs(url.query).items()}

        def do_GET(self):
            key, q = self.route()
            if key == "upClient":
                name = q.get("fileName", "")
                if name == "update_c.xml":
                    return self.reply(store.update_list(), "text/xml; charset=utf-8")
                full = os.path.normpath(store.path("client", "files", name))
                if name and full.startswith(store.path("client", "files") + os.sep) and os.path.isfile(full):
                    return self.reply(open(full, "rb").read(), "application/octet-stream")
                return self.reply(r(404, "没有文件"), status=404)
            if key == "upLibary":
                return self.reply(store.libary_zip(q.get("orgId")), "application/zip")
            if key == "upProject":
                return self.reply(store.zip_folder("project"), "application/zip")
            if key == "/":
                links = "".join('<li><a href="%s">%s</a></li>' % (p, k) for p, k in routes.items() if p != "/")
                return self.reply(("<html><body><h3>E-Box web stand-in</h3><ul>%s</ul></body></html>" % links)
                                  .encode("utf-8"), "text/html; charset=utf-8")
            self.do_POST()

        def do_POST(self):
            key, q = self.route()
            length = int(self.headers.get("Content-Length") or 0)
            ctype = self.headers.get("Content-Type", "")
            if key == "clientVersion":
                self.rfile.read(length)
                v = store.version()
                return self.reply(r(200, v) if v else r(500, "没有版本信息"))
            if key == "importId":
                form = parse_qs(self.rfile.read(length).decode("utf-8"))
                try:
                    items = json.loads(form.get("json", ["[]"])[0])
                except ValueError:
                    return self.reply(r(500, "数据格式错误"))
                return self.reply(r(200, store.import_ids(items)))
            if key == "submitProjectData":
                record = q.get("recordId", "")
                if not re.fullmatch(r"[\w-]+", record):
                    self.rfile.read(length)
                    return self.reply(r(500, "缺少recordId"))
                body = self.rfile.read(length)
                msg = email.parser.BytesParser().parsebytes(b"Content-Type: " + ctype.encode() + b"\r\n\r\n" + body)
                parts = [p for p in msg.walk() if p.get_filename()] if msg.is_multipart() else []
                if not parts:
                    return self.reply(r(500, "没有文件"))
                with open(store.path("uploads", record + ".tpl"), "wb") as f:
                    f.write(parts[0].get_payload(decode=True))
                return self.reply(r(200, "成功"))
            self.rfile.read(length)
            self.reply(r(404, "没有此接口"), status=404)

        def log_message(self, fmt, *args):
            pass

    return Handler


def main():
    ap = argparse.ArgumentParser(description="E-Box vendor web server stand-in")
    ap.add_argument("--config", default=os.path.join(HERE, "..", "..", "003_eboxcore", "config.ini"))
    ap.add_argument("--data", default=os.path.join(HERE, "data"))
    a = ap.parse_args()
    urls = read_urls(a.config)
    routes = {"/": "/"}
    for key, url in urls.items():
        routes[urlparse(url).path.rstrip("/") or "/"] = key
    base = urlparse(urls["clientVersion"])
    server = ThreadingHTTPServer((base.hostname, base.port or 80), make_handler(Store(a.data), routes))
    print("web stand-in on %s:%d, data %s" % (base.hostname, base.port or 80, os.path.abspath(a.data)), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
