// Client side of the SiteRater web part: draws a rater's units in the element named by its id, and
// rates through the ASP.NET callback in settings.CallbackFunction, whose argument is rateItem().
function Rater(id, stats, settings) {
    this.id = id;
    this.stats = stats;
    this.settings = settings;
    this.rating = 0;
    var title = document.querySelector("[id$=\"divTitle" + id + "\"]");
    if (title) {
        title.innerHTML = this.format(title.innerHTML, this.stats.CurrentRating);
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

// hover > 0 lights the units up to the one under the mouse.
Rater.prototype.draw = function (hover) {
    var element = document.getElementById(this.id);
    if (!element) {
        return;
    }
    var s = this.settings, value = this.value(), self = this;
    element.innerHTML = "";
    for (var unit = 1; unit <= s.Units; unit++) {
        var image = document.createElement("img");
        image.width = s.UnitWidth;
        image.height = s.UnitHeight;
        image.title = image.alt = s.Hints && s.Hints[unit - 1] ? s.Hints[unit - 1] : String(unit);
        if (hover > 0) {
            image.src = unit <= hover ? s.HoverUnitImgUrl : s.UnratedUnitImgUrl;
        } else if (unit <= value) {
            image.src = s.RatedUnitImgUrl;
        } else {
            image.src = unit - value < 1 ? s.RatedHalfUnitImgUrl : s.UnratedUnitImgUrl;
        }
        if (s.IsEnabled && s.CallbackFunction) {
            image.style.cursor = "pointer";
            image.onmouseover = (function (u) { return function () { self.draw(u); }; })(unit);
            image.onmouseout = function () { self.draw(0); };
            image.onclick = (function (u) { return function () { self.rate(u); }; })(unit);
        }
        element.appendChild(image);
    }
};

Rater.prototype.rate = function (unit) {
    this.rating = unit;
    document.getElementById(this.id).innerHTML = this.settings.SavingMessage;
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
    if (this.settings.AfterRatingMessage) {
        var message = document.createElement("div");
        message.innerHTML = this.format(this.settings.AfterRatingMessage, this.rating);
        document.getElementById(this.id).appendChild(message);
    }
    var parent = this.settings.ParentRaterID ? window[this.settings.ParentRaterID] : null;
    if (parent) {
        parent.stats.AverageRating = parent.stats.CurrentRating = this.stats.AverageRating;
        parent.stats.TotalRatings = this.stats.TotalRatings;
        parent.draw(0);
    }
};

Rater.prototype.onCallbackError = function () {
    document.getElementById(this.id).innerHTML = this.settings.ErrorMessage;
};
