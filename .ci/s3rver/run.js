// Starts s3rver, the stand-in for Amazon S3, on 127.0.0.1: node run.js <data folder> <port>.
// The AWS SDK for .NET uploads objects aws-chunked (each chunk with its signature), which
// s3rver 3.7.1 would store as it is; this decodes such bodies before s3rver reads them.
const { Readable } = require('stream');
const S3rver = require('s3rver');

const [directory, port] = process.argv.slice(2);
const server = new S3rver({ address: '127.0.0.1', port: Number(port), directory, silent: true });

function decodeAwsChunked(body) {
  const parts = [];
  for (let pos = 0; ;) {
    const eol = body.indexOf('\r\n', pos);
    const size = parseInt(body.toString('latin1', pos, eol).split(';')[0], 16);
    if (!size) return Buffer.concat(parts);
    parts.push(body.subarray(eol + 2, eol + 2 + size));
    pos = eol + 2 + size + 2;
  }
}

server.middleware.unshift(async (ctx, next) => {
  if (ctx.get('x-amz-content-sha256').startsWith('STREAMING-')) {
    const chunks = [];
    for await (const chunk of ctx.req) chunks.push(chunk);
    const decoded = Readable.from([decodeAwsChunked(Buffer.concat(chunks))]);
    decoded.headers = ctx.req.headers;
    ctx.req = decoded;
  }
  await next();
});

server.run().then(address => console.log('s3rver on 127.0.0.1:' + address.port));
