# Stand-in for the cityjson service that Socket_wrapper.getPublicIp asks: an HTTP proxy
# on 127.0.0.1 answering every GET with the address the request came from.
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        self.send_response(200)
        self.end_headers()
        self.wfile.write(b'var returnCitySN = {"cip": "%s"};' % self.client_address[0].encode())

    def log_message(self, *args):
        pass


server = HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
print(server.server_port, flush=True)
server.serve_forever()
