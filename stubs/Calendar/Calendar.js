/*
 * 替身：代替后台日期框所用的日历控件（__Calendar__）。
 * __Calendar__.show(input, options)：在文本框下方显示月历，可翻到上月、下月；
 * 点某一天，把日期按 yyyy-MM-dd 写入文本框并关闭月历。再点文本框也会关闭。options 不使用。
 */
var __Calendar__ = (function () {
    var box = null, owner = null;

    function pad(n) {
        return (n < 10 ? "0" : "") + n;
    }

    function close() {
        if (box) {
            box.parentNode.removeChild(box);
        }
        box = owner = null;
    }

    function cell(row, text, onclick) {
        var td = row.insertCell(-1);
        td.style.cssText = "padding:2px 4px;text-align:center" + (onclick ? ";cursor:pointer" : "");
        td.appendChild(document.createTextNode(text));
        td.onclick = onclick;
        return td;
    }

    function draw(year, month) {
        var first = new Date(year, month, 1), days = new Date(year, month + 1, 0).getDate(), i;
        var table = document.createElement("table");
        var head = table.insertRow(-1);
        cell(head, "<", function () { draw(year, month - 1); });
        cell(head, first.getFullYear() + "年" + (first.getMonth() + 1) + "月").colSpan = 5;
        cell(head, ">", function () { draw(year, month + 1); });
        var row = table.insertRow(-1);
        for (i = 0; i < 7; i++) {
            cell(row, "日一二三四五六".charAt(i));
        }
        row = table.insertRow(-1);
        for (i = 0; i < first.getDay(); i++) {
            cell(row, "");
        }
        for (i = 1; i <= days; i++) {
            if (row.cells.length == 7) {
                row = table.insertRow(-1);
            }
            cell(row, i, (function (day) {
                return function () {
                    owner.value = first.getFullYear() + "-" + pad(first.getMonth() + 1) + "-" + pad(day);
                    close();
                };
            })(i));
        }
        box.innerHTML = "";
        box.appendChild(table);
    }

    return {
        show: function (input, options) {
            if (owner == input) {
                close();
                return;
            }
            close();
            var m = /^(\d{4})-(\d{1,2})-(\d{1,2})/.exec(input.value);
            var date = m ? new Date(m[1], m[2] - 1, 1) : new Date();
            var rect = input.getBoundingClientRect();
            owner = input;
            box = document.createElement("div");
            box.style.cssText = "position:absolute;background:#fff;border:1px solid #999;z-index:100;left:"
                + (rect.left + window.pageXOffset) + "px;top:" + (rect.bottom + window.pageYOffset) + "px";
            document.body.appendChild(box);
            draw(date.getFullYear(), date.getMonth());
        }
    };
})();
