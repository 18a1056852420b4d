// Darkens the page shown in the web view when the app runs in the dark theme
// (run through eval by WebViewComponent while the page loads and when it completes;
// running it again leaves the page as it is).
(function () {
    var id = "prilalix-dark-theme-cover";
    var root = document.documentElement;
    if (!root || document.getElementById(id)) {
        return;
    }
    var style = document.createElement("style");
    style.id = id;
    style.type = "text/css";
    style.appendChild(document.createTextNode(
        "html, body { background-color: #000000 !important; color: #d0d0d0 !important; }\n" +
        "body * { background-color: transparent !important; color: #d0d0d0 !important; border-color: #404040 !important; }\n" +
        "a, a * { color: #6fb4ff !important; }\n" +
        "img, video, canvas, svg { opacity: 0.85; }"));
    (document.head || root).appendChild(style);
})();
