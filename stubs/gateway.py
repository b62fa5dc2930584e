# Stand-in for the HL7 gateway.
from http.server import BaseHTTPRequestHandler, HTTPServer


class Gateway(BaseHTTPRequestHandler):
    def do_POST(self):
        msh = self.rfile.read(int(self.headers['Content-Length'])).decode().splitlines()[0].split('|')
        msh[8] = 'ACK'
        self.send_response(200)
        self.end_headers()
        self.wfile.write(('|'.join(msh) + '\rMSA|AA|' + msh[9]).encode())


HTTPServer(('localhost', 8443), Gateway).serve_forever()
