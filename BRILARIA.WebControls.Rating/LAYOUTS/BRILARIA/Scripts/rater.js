// Client side of the SiteRater web part: draws a rater's units in the element named by its id, and
// rates through the ASP.NET callback in settings.CallbackFunction, whose argument is rateItem().
function Rater(id, stats, settings) {
    this.id = id;
    this.stats = stats;
    this.settings = settings;
    this.rating = 0;
    // The callback reference hands these on as plain functions, so they are bound to the rater.
    this.onCallbackComplete = this.onCallbackComplete.bind(this);
    this.onCallbackError = this.onCallbackError.bind(this);
    var title = document.querySelector("[id$=\"divTitle" + id + "\"]");
    if (title) {
        title.innerHTML = this.format(title.innerHTML, this.value());
    }
    this.draw(0);
}

// Until the user has rated, the rater shows the default rating.
Rater.prototype.value = function () {
    return this.stats.CurrentRating >= 0 ? this.stats.CurrentRating : this.settings.DefaultRating;
};

Rater.prototype.format = function (text, value) {
    return text.replace(/\{value\}/g, value).replace(/\{units\}/g, this.settings.Units)
        .replace(/\{userrating\}/g, this.stats.TotalRatings).replace(/\{averagerating\}/g, this.stats.AverageRating);
};

// hover > 0 lights the units up to the one under the mouse. The units are made once, then only
// their images change.
Rater.prototype.draw = function (hover) {
    var element = document.getElementById(this.id);
    if (!element) {
        return;
    }
    var s = this.settings, value = this.value(), self = this;
    if (element.getElementsByTagName("img").length != s.Units) {
        element.innerHTML = "";
        for (var unit = 1; unit <= s.Units; unit++) {
            var image = document.createElement("img");
            image.width = s.UnitWidth;
            image.height = s.UnitHeight;
            image.title = image.alt = s.Hints && s.Hints[unit - 1] ? s.Hints[unit - 1] : String(unit);
            image.onmouseover = (function (u) { return function () { if (self.enabled()) { self.draw(u); } }; })(unit);
            image.onmouseout = function () { self.draw(0); };
            image.onclick = (function (u) { return function () { if (self.enabled()) { self.rate(u); } }; })(unit);
            element.appendChild(image);
        }
    }
    var images = element.getElementsByTagName("img");
    for (var i = 0; i < images.length; i++) {
        var n = i + 1;
        if (hover > 0) {
            images[i].src = n <= hover ? s.HoverUnitImgUrl : s.UnratedUnitImgUrl;
        } else if (n <= value) {
            images[i].src = s.RatedUnitImgUrl;
        } else {
            images[i].src = n - value < 1 ? s.RatedHalfUnitImgUrl : s.UnratedUnitImgUrl;
        }
        images[i].style.cursor = this.enabled() ? "pointer" : "default";
    }
};

Rater.prototype.enabled = function () {
    return this.settings.IsEnabled && this.settings.CallbackFunction;
};

Rater.prototype.rate = function (unit) {
    this.rating = unit;
    this.message(this.settings.SavingMessage);
    new Function(this.settings.CallbackFunction)();
};

// The callback's argument.
Rater.prototype.rateItem = function () {
    return String(this.rating);
};

// The result is the saved rater as JSON; an empty result means the server refused the rating.
Rater.prototype.onCallbackComplete = function (result) {
    if (!result) {
        this.onCallbackError();
        return;
    }
    var saved = JSON.parse(result);
    this.stats = saved.RatingStats;
    this.settings.RatedUnitImgUrl = this.settings.AfterRatedImgUrl;
    this.settings.RatedHalfUnitImgUrl = this.settings.AfterRatedHalfImgUrl;
    this.settings.IsEnabled = saved.RatingSettings.AllowMultipleRatings;
    this.draw(0);
    this.message(this.format(this.settings.AfterRatingMessage, this.rating));
    var parent = this.settings.ParentRaterID ? window[this.settings.ParentRaterID] : null;
    if (parent) {
        parent.stats.AverageRating = parent.stats.CurrentRating = this.stats.AverageRating;
        parent.stats.TotalRatings = this.stats.TotalRatings;
        parent.draw(0);
    }
};

Rater.prototype.onCallbackError = function () {
    this.message(this.settings.ErrorMessage);
};

// A line under the units; an empty text hides it.
Rater.prototype.message = function (text) {
    var id = this.id + "Message", line = document.getElementById(id);
    if (!line) {
        line = document.createElement("div");
        line.id = id;
        document.getElementById(this.id).parentNode.appendChild(line);
    }
    line.innerHTML = text || "";
};
