/* True when any part of the element (arguments[0]) lies inside the browser's viewport. */
var rect = arguments[0].getBoundingClientRect();
var viewHeight = window.innerHeight || document.documentElement.clientHeight;
var viewWidth = window.innerWidth || document.documentElement.clientWidth;
return rect.bottom > 0 && rect.right > 0 && rect.top < viewHeight && rect.left < viewWidth;
