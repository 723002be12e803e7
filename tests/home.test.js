const { test, before, after } = require('node:test');
const assert = require('node:assert');
const { siteUrl, openBrowser } = require('./browser');

let browser;
before(async () => { browser = await openBrowser(); });
after(() => browser.close());

test('the popup refuses the wrong action and posts back the correct one', async () => {
    const page = await browser.newPage();
    await page.goto(siteUrl + '/Default.aspx');
    await page.click('#Button1');
    const dialog = page.locator('.ui-dialog');
    await dialog.waitFor();
    assert.strictEqual(await dialog.locator('.ui-dialog-title').textContent(), 'This is the title');
    assert.strictEqual(await dialog.locator('img').count(), 1);
    assert.strictEqual(await page.inputValue('#PopMessageControl1_ddlActions'), 'Correct');

    await page.selectOption('#PopMessageControl1_ddlActions', 'Wrong');
    await dialog.getByRole('button', { name: 'OK' }).click();
    await page.locator('#popMessageText', { hasText: 'You chose the wrong action.' }).waitFor();
    assert.ok(await dialog.isVisible());

    await page.selectOption('#PopMessageControl1_ddlActions', 'Correct');
    await Promise.all([page.waitForNavigation(), dialog.getByRole('button', { name: 'OK' }).click()]);
    assert.strictEqual(await page.textContent('#lblAction'), "You chose: 'Correct'");
});
