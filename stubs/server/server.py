"""Stand-in for the company's web servers (app.example, server.example, orders.example,
bririmex.belrovik.example, panel-data.example, calendar.example, portal.example, bririmex.example).

It answers the named queries .../ora2dt.aspx and .../pos2dt.aspx (?file=<name>&data1=...&data9=) from
its own SQLite data (data.sql), as DataTable XML with schema, and serves the files under www/, the
ETOPS.xlsx template and csetup.exe. Paths and query names are matched without regard to case.
Ports: 80 and 8080 (HTTP), 443 (HTTPS with run/server.crt). start.sh starts it."""
import io, os, re, sqlite3, ssl, threading, zipfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs
from xml.sax.saxutils import escape

HERE = os.path.dirname(os.path.abspath(__file__))
CSETUP = os.path.join(HERE, "..", "..", "bin", "Debug", "csetup.exe")

db = sqlite3.connect(":memory:", check_same_thread=False)
db.executescript(open(os.path.join(HERE, "data.sql"), encoding="utf-8").read())
lock = threading.Lock()

P = "(:data1 = '' OR {} = :data1)"  # an empty parameter matches every row
QUERIES = {
    "eigyono": "SELECT eigyono, jigyono, dirno FROM eigyo WHERE " + P.format("eigyono"),
    "dalvabexdirno": "SELECT h.dirno AS DIRNO_H13, s.dirno AS dirno_s08, s.chokuhnno AS chokuhnno_s08,"
        " s.jigyono AS jigyono_s08, s.dirkanj AS dirkanj_s08, s.yubinno AS yubinno_s08,"
        " s.addr1kanj AS addr1kanj_s08, s.odirno AS odirno_s08"
        " FROM h13 h JOIN s08 s ON s.dirno = h.dirno_s08 WHERE " + P.format("h.dirno"),
    "dalvabexgyomuno": "SELECT gyomuno AS gyomuno_h13 FROM h13 WHERE dirno_s08 = :data1",
    "dalvabexkanamono": "SELECT oemwarifu, biko FROM kanamono WHERE syukkono = :data1",
    "dalvabex": "SELECT w.* FROM dalvabex d JOIN warifu w ON w.oemwarifu = d.oemwarifu AND w.syukkono = d.syukkono"
        " WHERE d.syukkono = :data1 AND d.seihinno = :data2 AND d.mark = :data3 AND d.kajyu = :data4"
        " AND d.atu = :data5 AND d.haba = :data6 AND d.naga = :data7 AND d.ten = :data8 AND d.kake = :data9",
    "etops": "SELECT Code, ID, HID, jigyo, yubin, basyo FROM etops WHERE " + P.format("jigyo"),
    "select_tsukuba": "SELECT dirno, dirkanj, yubinno, addr1kanj FROM s08 WHERE dirkanj LIKE '%つくば%' AND "
        + P.format("dirno"),
    "f55_juchuh": "SELECT renraktel, nounyubi, nounyutime, jigyono, dirno, shashuno, bukenno, bukenmei, yubinno,"
        " nonyubasho FROM juchuh WHERE sbc = :data1",
    # msystem.WarifuDt(mode, "'A','B'"): 0 by OEM code, 1 by piece code (both for one factory),
    # 2 the former master, 3 by OEM code including the any-factory rows (syukkono '0').
    "warifu0": "SELECT * FROM warifu WHERE syukkono <> '0' AND oemwarifu IN ({})",
    "warifu1": "SELECT * FROM warifu WHERE syukkono <> '0' AND warifu IN ({})",
    "warifu2": "SELECT * FROM warifu_old WHERE oemwarifu IN ({})",
    "warifu3": "SELECT * FROM warifu WHERE oemwarifu IN ({})",
}


def run_query(name, args):
    sql = QUERIES[name]
    if name.startswith("warifu"):  # data1 is a quoted SQL IN-list: bind its values
        vals = [v.replace("''", "'") for v in re.findall(r"'((?:[^']|'')*)'", args.get("data1", ""))]
        sql, params = sql.format(",".join("?" * len(vals))), vals
    else:
        params = {"data%d" % i: args.get("data%d" % i, "") for i in range(1, 10)}
    with lock:
        cur = db.execute(sql, params)
        return [d[0] for d in cur.description], cur.fetchall()


def table_xml(name, cols, rows):
    """What DataTable.WriteXml(XmlWriteMode.WriteSchema) writes for a table of string columns."""
    out = ['<?xml version="1.0" standalone="yes"?>\n<NewDataSet>\n  <xs:schema id="NewDataSet" xmlns=""'
           ' xmlns:xs="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">\n'
           '    <xs:element name="NewDataSet" msdata:IsDataSet="true" msdata:MainDataTable="%s"'
           ' msdata:UseCurrentLocale="true">\n      <xs:complexType>\n'
           '        <xs:choice minOccurs="0" maxOccurs="unbounded">\n          <xs:element name="%s">\n'
           '            <xs:complexType>\n              <xs:sequence>\n' % (name, name)]
    out += ['                <xs:element name="%s" type="xs:string" minOccurs="0" />\n' % c for c in cols]
    out.append('              </xs:sequence>\n            </xs:complexType>\n          </xs:element>\n'
               '        </xs:choice>\n      </xs:complexType>\n    </xs:element>\n  </xs:schema>\n')
    for r in rows:
        out.append("  <%s>\n" % name)
        out += ["    <%s>%s</%s>\n" % (c, escape("" if v is None else str(v)), c) for c, v in zip(cols, r)]
        out.append("  </%s>\n" % name)
    out.append("</NewDataSet>")
    return "".join(out).encode("utf-8")


def etops_xlsx():
    """The ETOPS.xlsx template: one sheet "data" whose first row holds the column names."""
    heads = ("No Flg G21 Code Kojyo Koji Bink InputYMD NounyuYMD G21_NounyuDay G21_NounyuTime BName Type Id"
             " Hachuno Kana Oem Seihinno Warifu SChk Su Tanka Kingaku G21_Kingaku Zip Basyo Line Stage DirNo").split()
    cells = "".join('<c r="%s1" t="inlineStr"><is><t>%s</t></is></c>' % (
        (chr(64 + i // 26) if i >= 26 else "") + chr(65 + i % 26), h) for i, h in enumerate(heads))
    ns = 'xmlns="http://schemas.openxmlformats.org/spreadsheetml/2006/main"'
    rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships"
    files = {
        "[Content_Types].xml": '<Types xmlns="http://schemas.openxmlformats.org/package/2006/content-types">'
            '<Default Extension="rels" ContentType="application/vnd.openxmlformats-package.relationships+xml"/>'
            '<Default Extension="xml" ContentType="application/xml"/>'
            '<Override PartName="/xl/workbook.xml" ContentType="application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml"/>'
            '<Override PartName="/xl/worksheets/sheet1.xml" ContentType="application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml"/></Types>',
        "_rels/.rels": '<Relationships xmlns="http://schemas.openxmlformats.org/package/2006/relationships">'
            '<Relationship Id="rId1" Type="%s/officeDocument" Target="xl/workbook.xml"/></Relationships>' % rel,
        "xl/workbook.xml": '<workbook %s xmlns:r="%s"><sheets><sheet name="data" sheetId="1" r:id="rId1"/></sheets></workbook>' % (ns, rel),
        "xl/_rels/workbook.xml.rels": '<Relationships xmlns="http://schemas.openxmlformats.org/package/2006/relationships">'
            '<Relationship Id="rId1" Type="%s/worksheet" Target="worksheets/sheet1.xml"/></Relationships>' % rel,
        "xl/worksheets/sheet1.xml": '<worksheet %s><sheetData><row r="1">%s</row></sheetData></worksheet>' % (ns, cells),
    }
    buf = io.BytesIO()
    with zipfile.ZipFile(buf, "w", zipfile.ZIP_DEFLATED) as z:
        for n, t in files.items():
            z.writestr(n, '<?xml version="1.0" encoding="UTF-8" standalone="yes"?>\n' + t)
    return buf.getvalue()


ETOPS = etops_xlsx()
WWW = os.path.join(HERE, "www")
STATIC = {os.path.relpath(os.path.join(d, f), WWW).replace(os.sep, "/").lower(): os.path.join(d, f)
          for d, _, fs in os.walk(WWW) for f in fs}
TYPES = {".xml": "text/xml", ".txt": "text/plain; charset=utf-8", ".html": "text/html; charset=utf-8", "": "text/html; charset=utf-8",
         ".xlsx": "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", ".exe": "application/octet-stream"}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        path = url.path.lower().strip("/")
        body = None
        if path.endswith(("ora2dt.aspx", "pos2dt.aspx")):
            args = {k: v[0] for k, v in parse_qs(url.query, keep_blank_values=True).items()}
            name = args.get("file", "").lower().split("/")[-1]
            if name in QUERIES:
                body, ctype = table_xml(name, *run_query(name, args)), "text/xml; charset=utf-8"
        elif path == "belrovikweb/xls/emvc/emvc0064/etops.xlsx":
            body, ctype = ETOPS, TYPES[".xlsx"]
        else:
            file = CSETUP if path == "soft/down/csetup.exe" else STATIC.get(path)
            if file and os.path.isfile(file):
                body, ctype = open(file, "rb").read(), TYPES.get(os.path.splitext(file)[1], "application/octet-stream")
        if body is None:
            return self.send_error(404)
        self.send_response(200)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def serve(port, tls=False):
    srv = ThreadingHTTPServer(("127.0.0.1", port), Handler)
    if tls:
        ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        ctx.load_cert_chain(os.path.join(HERE, "run", "server.crt"), os.path.join(HERE, "run", "server.key"))
        srv.socket = ctx.wrap_socket(srv.socket, server_side=True)
    threading.Thread(target=srv.serve_forever, daemon=True).start()
    return srv


if __name__ == "__main__":
    serve(80), serve(8080), serve(443, tls=True)
    threading.Event().wait()
