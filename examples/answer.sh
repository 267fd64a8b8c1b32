#!/usr/bin/env bash
# The cashier of examples/inpatient.sh: on the screen of $DISPLAY, presses 确定 (确认结算, OK, Yes) on
# each dialog the example host opens, until it is stopped. (xdotool's name search does not match
# Chinese titles, so the names are compared here.) Mono reuses X window ids (each host run gets those
# of the run before it), so the list of windows is read afresh before each click, and the window is
# clicked only while it is still shown under the name it was chosen by.
while sleep 1; do
  for w in $(xdotool search --onlyvisible --name . 2>/dev/null); do
    name=$(xdotool getwindowname "$w" 2>/dev/null)
    case "$name" in
      确定 | 确认结算 | OK | Yes)
        xdotool search --onlyvisible --name . 2>/dev/null | grep -qx "$w" &&
          [[ $(xdotool getwindowname "$w" 2>/dev/null) == "$name" ]] && xdotool mousemove --window "$w" 5 5 click 1
        break ;;
    esac
  done
done
