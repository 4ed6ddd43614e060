// Stand-in for the unofficial WhatsApp API server. It talks to no WhatsApp service: a session
// start makes a fresh random pairing text and sends it as a QR event to BASE_WEBHOOK_URL.
const http = require('http');
const fs = require('fs');
const path = require('path');
const crypto = require('crypto');

const port = Number(process.env.PORT || 3000);
const apiKey = process.env.API_KEY || '';
const webhook = process.env.BASE_WEBHOOK_URL || `http://localhost:${port}/localCallbackExample`;
const logPath = path.join(__dirname, 'sessions', 'message_log.txt');

const send = (res, status, body) => {
  res.writeHead(status, { 'Content-Type': 'application/json' });
  res.end(JSON.stringify(body));
};

const server = http.createServer((req, res) => {
  const url = new URL(req.url, `http://localhost:${port}`);
  const start = url.pathname.match(/^\/session\/start\/([\w-]+)$/);
  if (req.method === 'GET' && start) {
    if (apiKey && req.headers['x-api-key'] !== apiKey) {
      return send(res, 403, { success: false, error: 'Invalid API key' });
    }
    const qr = `2@${crypto.randomBytes(24).toString('base64')},${crypto.randomBytes(16).toString('base64')}`;
    fetch(webhook, {
      method: 'POST',
      headers: { 'Content-Type': 'application/json', 'x-api-key': apiKey },
      body: JSON.stringify({ dataType: 'qr', data: { qr }, sessionId: start[1] }),
    }).catch((err) => console.error(`Webhook ${webhook} failed: ${err.message}`));
    return send(res, 200, { success: true, message: 'Session initiated successfully' });
  }
  if (req.method === 'POST' && url.pathname === '/localCallbackExample') {
    let body = '';
    req.on('data', (chunk) => { body += chunk; });
    req.on('end', () => {
      fs.mkdirSync(path.dirname(logPath), { recursive: true });
      fs.appendFileSync(logPath, JSON.stringify(JSON.parse(body)) + '\n');
      send(res, 200, { success: true });
    });
    return;
  }
  if (req.method === 'GET' && url.pathname === '/api-docs') {
    res.writeHead(200, { 'Content-Type': 'text/html; charset=utf-8' });
    return res.end('<!DOCTYPE html><title>WhatsApp API (stand-in)</title><h1>WhatsApp API (stand-in)</h1><ul>'
      + '<li>GET /session/start/:sessionId (header x-api-key)</li>'
      + '<li>POST /localCallbackExample</li>'
      + '<li>GET /api-docs</li></ul>');
  }
  send(res, 404, { success: false, error: 'Not found' });
});

server.listen(port, () => console.log(`Server running on port ${port}`));
