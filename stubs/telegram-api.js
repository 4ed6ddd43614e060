// Stand-in for Telegram's Bot API: answers setWebhook as the API does, and nothing else.
// Usage: node telegram-api.js [PORT]   (listens on 127.0.0.1, PORT 8081 by default)
const http = require('http');

const port = Number(process.argv[2] || 8081);

http.createServer((req, res) => {
  const url = new URL(req.url, `http://127.0.0.1:${port}`);
  const call = url.pathname.match(/^\/bot([^/]*)\/(\w+)$/);
  const send = (status, body) => {
    res.writeHead(status, { 'Content-Type': 'application/json' });
    res.end(JSON.stringify(body));
  };
  if (!call || !/^\d+:[\w-]{35}$/.test(call[1])) {
    return send(401, { ok: false, error_code: 401, description: 'Unauthorized' });
  }
  if (call[2] !== 'setWebhook') {
    return send(404, { ok: false, error_code: 404, description: 'Not Found: method not found' });
  }
  const hook = url.searchParams.get('url');
  if (!hook) {
    return send(400, { ok: false, error_code: 400, description: 'Bad Request: bad webhook: URL must be provided' });
  }
  if (!hook.startsWith('https://')) {
    return send(400, { ok: false, error_code: 400, description: 'Bad Request: bad webhook: An HTTPS URL must be provided for webhook' });
  }
  send(200, { ok: true, result: true, description: 'Webhook was set' });
}).listen(port, '127.0.0.1', () => console.log(`Telegram Bot API stand-in on http://127.0.0.1:${port}`));
