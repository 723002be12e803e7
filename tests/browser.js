// Opens a page of the site (served at SITE_URL) in Debian's headless Chromium.
const { chromium } = require('playwright-core');

const siteUrl = process.env.SITE_URL || 'http://127.0.0.1:8080';

async function openBrowser() {
    return chromium.launch({
        executablePath: '/usr/bin/chromium',
        args: ['--no-sandbox', '--disable-gpu', '--disable-background-networking', '--disable-component-update', '--disable-sync'],
    });
}

module.exports = { siteUrl, openBrowser };
