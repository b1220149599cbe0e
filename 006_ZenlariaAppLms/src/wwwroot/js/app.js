// Page helpers the app invokes through IJSRuntime.

// Telemetry scripts are not loaded here: their calls do nothing.
window.newrelic = { addToTrace() { }, setCustomAttribute() { }, setUserId() { } };
window.OpenReplay = { setUserAnonymousID() { }, setUserID() { }, setMetadata() { }, event() { } };

function scrollToFirstMatch(selector) {
    const element = document.querySelector(selector);
    if (element) element.scrollIntoView({ behavior: "smooth", block: "center" });
}

function setStyles(css) {
    let style = document.getElementById("lms-style-preferences");
    if (!style) {
        style = document.createElement("style");
        style.id = "lms-style-preferences";
        document.head.appendChild(style);
    }
    style.textContent = css;
}

function getColorVariable(name) {
    return getComputedStyle(document.documentElement).getPropertyValue(name).trim();
}

function switchColorMode(mode) {
    document.documentElement.setAttribute("data-color-mode", (mode || "Light").toLowerCase());
}

// The language the user chose (LanguageSelect); index.html starts Blazor with it.
window.blazorCulture = { get: () => localStorage.getItem("culture"), set: name => localStorage.setItem("culture", name) };

function getMediaSize() {
    return { width: window.innerWidth, height: window.innerHeight };
}

function setCompanyMessageTopBar() {
    const bar = document.querySelector(".company-message");
    document.documentElement.style.setProperty("--company-message-height", bar ? bar.offsetHeight + "px" : "0px");
}

function minimizeCustomer(minimized) {
    document.documentElement.classList.toggle("customer-minimized", !!minimized);
}

function getCookie(name) {
    const prefix = name + "=";
    const found = document.cookie.split(";").map(c => c.trim()).find(c => c.startsWith(prefix));
    return found ? decodeURIComponent(found.substring(prefix.length)) : null;
}

// The classic page in the iframe posts the address it wants the app to show.
let legacyUrl = "/";
window.addEventListener("message", e => {
    if (e.data && e.data.legacyUrl) {
        legacyUrl = e.data.legacyUrl;
        DotNet.invokeMethodAsync("Zenlaria.App.Lms", "NavigateFromLegacyJs");
    }
    // A classic customer page updated the recent-customers cookie.
    if (e.data && e.data.recentCustomers) DotNet.invokeMethodAsync("Zenlaria.App.Lms", "GetRecentCustCookieValue");
});
function getLegacyUrl() { return legacyUrl; }

function reloadIframe(url) {
    const frame = document.querySelector("iframe.classic-frame") || document.querySelector("iframe");
    if (frame) frame.src = url;
}

function doHeartbeat() {
    const frame = document.getElementById("heartbeatFrame");
    if (frame) frame.src = frame.src;
}

// Tracks the last mouse or key activity inside an element.
function watchActivity(element) {
    let last = Date.now();
    const touch = () => last = Date.now();
    const events = ["mousemove", "mousedown", "keydown", "wheel", "touchstart"];
    const target = element || document;
    events.forEach(ev => target.addEventListener(ev, touch, { passive: true }));
    return {
        timeSinceLastUpdateMS: () => Date.now() - last,
        stop: () => events.forEach(ev => target.removeEventListener(ev, touch))
    };
}

// Customer page panel layout, kept in localStorage per customer type.
function layoutStore(key) {
    return { get: () => localStorage.getItem(key), set: json => localStorage.setItem(key, json) };
}
window.CustCompConfig = layoutStore("CustCompConfig");
window.BusinessCustCompConfig = layoutStore("BusinessCustCompConfig");

// The panels of the draggable row: one div a column, one element a panel, in layout order.
function layoutColumns(id) {
    const row = document.querySelector("#" + id + " .draggable") || document.getElementById(id);
    return row ? [...row.children] : [];
}

async function addDragDrop(id) {
    const store = id === "CustomerComponents" ? window.CustCompConfig : window.BusinessCustCompConfig;
    const name = id === "CustomerComponents" ? "CustCompConfig" : "BusinessCustCompConfig";
    const layout = JSON.parse(store.get() || await (await fetch(name + ".json")).text());
    let dragged = null;
    layoutColumns(id).forEach((col, c) => {
        col.setAttribute("data-column", c);
        col.ondragover = e => e.preventDefault();
        col.ondrop = e => { if (e.target === col && dragged) { e.preventDefault(); col.appendChild(dragged); } };
        [...col.children].forEach((el, i) => {
            const component = layout[c] && layout[c].Components[i];
            if (!component) return;
            el.setAttribute("data-component", JSON.stringify(component));
            el.draggable = true;
            el.ondragstart = () => dragged = el;
            el.ondragover = e => e.preventDefault();
            el.ondrop = e => { e.preventDefault(); if (dragged && dragged !== el) el.parentNode.insertBefore(dragged, el); };
        });
    });
}

function saveConfig(id) {
    return JSON.stringify(layoutColumns(id).map(col => ({
        Components: [...col.querySelectorAll("[data-component]")].map(el => JSON.parse(el.getAttribute("data-component")))
    })));
}

// Calls a .NET method when an element's visibility inside a root changes.
window.ZenlariaObserver = {
    observers: {},
    AddObserver(objRef, id, rootSelector, targetSelector, method) {
        const target = document.querySelector(targetSelector);
        if (!target) return;
        const observer = new IntersectionObserver(entries => entries.forEach(entry =>
            objRef.invokeMethodAsync(method, entry.isIntersecting)), { root: null });
        observer.observe(target);
        (this.observers[id] = this.observers[id] || []).push(observer);
    },
    RemoveObserver(id) {
        (this.observers[id] || []).forEach(o => o.disconnect());
        delete this.observers[id];
    }
};

function openDocument(url) { window.open(url, "_blank"); }

// Check scanner, card and bank iframes of third-party services are not available here.
function checkScan() { }
function vphEndScanner() { }
function setFinixBankIframe() { }
function configurePaylianceIframe() { }

// The eCash page that embeds the app is not here: its observers are kept, its notices posted to the parent.
class ECashObserver { constructor(name, callback) { this.name = name; this.callback = callback; } }
window.ECashObservers = { list: [], register(observer) { this.list.push(observer); } };
window.notifyECash = (name, args) => window.parent.postMessage({ eCash: name, args }, "*");

// The clock of the footer's System Date (FooterComp): the date in #MyClock and the time in #sysclock, each second.
setInterval(() => {
    const now = new Date(), date = document.getElementById("MyClock"), time = document.getElementById("sysclock");
    if (date) date.textContent = now.toLocaleDateString();
    if (time) time.textContent = now.toLocaleTimeString();
}, 1000);
